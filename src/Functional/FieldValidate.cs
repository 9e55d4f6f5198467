/*
 * Checks one field's content against its declared constraints and records each failed rule in
 * field.valiErrors, which is cleared first. A field can therefore report several errors at once.
 * The result is true only when no rule failed.
 */
using Guodao;
using System;
using System.Text.RegularExpressions;

namespace Catcher.Functional
{
    public class FieldValidate
    {
        public static bool valiField(Entity.Field field)
        {
            field.valiErrors.Clear();

            // Primary-key fields may be left empty without a REQUIRED error.
            if (field.must && Guodao.common.IsEmpty(field.content) && field.primarykey == false)
            {
                field.valiErrors.Add(ValiError.REQUIRED);
            }

            if (field.datatype == "datetime" && Guodao.common.IsNotEmpty(field.content))
            {
                try
                {
                    DateTime.Parse(field.content.ToString().Trim());
                }
                catch
                {
                    field.valiErrors.Add(ValiError.NOTDATETIME);
                }
            }

            // Primary keys skip the integer check, and a value beyond Int32 range such as
            // "3000000000" fails Int32.Parse and is reported as NOTNUMBER.
            if (field.datatype == "int" && field.primarykey == false && Guodao.common.IsNotEmpty(field.content))
            {
                try
                {
                    Int32.Parse(field.content.ToString().Trim());
                }
                catch
                {
                    field.valiErrors.Add(ValiError.NOTNUMBER);
                }
            }

            if (field.datatype == "boolean" || field.datatype=="tinyint")
            {
                if (Guodao.common.IsNotEmpty(field.content) && field.content.ToString().Trim().NotIn("true,false"))
                {
                    field.valiErrors.Add(ValiError.NOTBOOLEAN);
                }
            }

            if (field.valipattern.IsNotEmpty())
            {
                Regex reg = null;
                try
                {
                    reg = new Regex(field.valipattern);
                    // Empty content skips the match, and an invalid pattern throws in the Regex
                    // constructor and is reported as PATTERNERROR rather than NOTMATCH.
                    if (field.content.ToString().Trim().IsNotEmpty() && !reg.IsMatch(field.content.ToString().Trim()))
                    {
                        field.valiErrors.Add(ValiError.NOTMATCH);
                    }
                }
                catch
                {
                    field.valiErrors.Add(ValiError.PATTERNERROR);
                }
            }

            // Length is measured after trimming: with length 5, "  abcdef " trims to 6 characters
            // and gets TOOLONG.
            if (field.datatype == "string" && field.content.ToString().Trim().Length > field.length)
            {
                field.valiErrors.Add(ValiError.TOOLONG);
            }
            // Enumerable fields with content fail when their status marks the value as not
            // existing or unknown.
            if (field.enumerable && Guodao.common.IsNotEmpty(field.content) && (
                field.status == Entity.FieldStatus.NotExist || field.status == Entity.FieldStatus.Unknown)
                )
            {
                field.valiErrors.Add(ValiError.NOTENUMERABLE);
            }
            return field.valiErrors.Count == 0;
        }
    }
}

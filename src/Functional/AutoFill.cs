/*
 * Fills the current bag's "refpage" field from the SourceURL header of HTML clipboard data, but
 * only when that field exists and is still empty; it returns true only when it wrote a non-empty
 * value, and any exception becomes false.
 */
using Catcher.Config;
using Catcher.Functional;
using Guodao;
using System;
using System.Windows.Forms;

namespace Catcher.Functional
{
    public class AutoFill
    {
        public static bool AutoFillRefpage(IDataObject idata)
        {
           
            try
            {
                var field = Config.Environment.CurrentBag.getField("refpage");
                if (field != null && Guodao.common.IsEmpty(field.content))
                {
                    string content = GetText.GetDataObjectContent(idata, true);
                    string refpage = GetText.regBaseUrl.Match(content).Groups["source"].Value.Trim();
                    if (refpage.IsNotEmpty())
                    {
                        field.content = refpage;
                        return true;
                    }


                }
            }
            catch
            {
            }
            return false;
        }
    }
}

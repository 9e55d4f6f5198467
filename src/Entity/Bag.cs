/*
 * Represents a bag: a named set of Field records tied to a table and a connection, with lookups by
 * name, by the globally selected row name and by primary-key flag. setCurrentFieldContent writes
 * into the field chosen through Environment.CurrentFieldRowName and passes its name to
 * UserFieldSortStudy.setField. The clone helpers copy the fields for templates, optionally with
 * blank content, and NewPrimaryKey fills the key field with a fresh GUID.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Catcher.Functional;
using Guodao;
using Catcher.Config;

namespace Catcher.Entity
{
    public class Bag
    {
        public int id { get; set; }
        public string name { get; set; }
        public int connid { get; set; }
        public string tablename { get; set; }
        public string version { get; set; }
        public List<Field> fields { get; set; }
        public string clientId { get; set; }
        public string bagCode { get; set; }
        public string saveurl { get; set; }
        public string jsonString { get; set; }

        /// <summary>
        /// Starts with an empty field list, so the lookup and clone methods have a list to search
        /// on a new bag.
        /// </summary>
        public Bag()
        {
            fields = new List<Field>();
        }

        public Field getCurrentField()
        {
            // Exact, case-sensitive match on Environment.CurrentFieldRowName; returns null when no
            // field has that name.
            return fields.FirstOrDefault(f => f.name == Catcher.Config.Environment.CurrentFieldRowName);
        }

        public Field getField(string name)
        {
            // Case-insensitive through ToLower on both sides; a null argument or a field with a
            // null name throws, and the first match in list order wins.
            return fields.FirstOrDefault(f => f.name.ToLower() == name.ToLower());
        }

        public bool existField(string name)
        {
            return name.In(fields.Map<Field, string>(f => f.name));
        }

        public void setCurrentFieldContent(string val)
        {
            var present_field = getCurrentField();
            if (present_field != null)
            {
                present_field.content = val;
                // When the current row name matches no field, nothing is written and nothing is
                // recorded.
                UserFieldSortStudy.setField(present_field.name);
            }
        }

        public void setFieldPosition(string field, int pos)
        {
            if (fields.Count > 0)
            {
                // Exact-name match; an unknown name is ignored without error.
                var need_sort_field = fields.FirstOrDefault(f => f.name == field);
                if (need_sort_field != null)
                {
                    need_sort_field.position = pos;
                }
            }
        }

        /// <summary>
        /// 复制字段，模版用
        /// </summary>
        /// <returns></returns>
        public List<Field> CloneFields()
        {
            // Each copy comes from Field.Clone, so the copies share their original's valiErrors
            // list instance.
            List<Field> cp_fields = new List<Field>();
            fields.ForEach(f => {
                cp_fields.Add(f.Clone() as Field);
            });
            return cp_fields;
        }

        /// <summary>
        /// 没有内容的fields
        /// </summary>
        /// <returns></returns>
        public List<Field> CloneFieldsWithoutContent()
        {
            var removeFieldOfContent = CloneFields();
            foreach (var field in removeFieldOfContent)
            {
                // Blanks content to an empty string rather than null, the same value a new Field
                // starts with.
                field.content = "";
            }
            return removeFieldOfContent;
        }

        /// <summary>
        /// 取得primarykey的名字
        /// </summary>
        /// <returns></returns>
        public string GetPrimaryFieldName()
        {
            // Returns null when no field is flagged as primary key.
            var field = GetPrimaryField();
            if (field != null)
                return field.name;
            else
                return null;
        }

        /// <summary>
        /// 取得primarykey的field
        /// </summary>
        /// <returns></returns>
        public Field GetPrimaryField()
        {
            // With several primary-key fields, the first one in list order is used.
            var field = fields.FirstOrDefault(f => f.primarykey);
            if (field != null)
                return field;
            else
                return null;
        }

        /// <summary>
        /// 取得primarykey的值
        /// </summary>
        /// <returns></returns>
        public object GetPrimaryFieldValue()
        {
            // Returns null both when no key field exists and when the key field's content is null.
            var field = fields.FirstOrDefault(f => f.primarykey);
            if (field != null)
                return field.content;
            else
                return null;
        }

        /// <summary>
        /// 如果有primarykey则为其生成新的值
        /// </summary>
        /// <returns></returns>
        public bool NewPrimaryKey()
        {
            var field = GetPrimaryField();
            if (field.IsNotEmpty())
            {
                // Guid.ToString gives the 36-character hyphenated form of 8-4-4-4-12 hex digits;
                // the method returns true only after storing it.
                string uid = Guid.NewGuid().ToString();
                field.content = uid;
                return true;
            }
            return false;
        }

    }
}

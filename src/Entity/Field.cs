/*
 * Describes one column of a bag: its names, data type, length, flags, lookup URLs, validation
 * pattern, display position and status, plus the current content and the validation errors found
 * for it. Bag clones these objects for templates, and FieldStatus supplies the status values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Catcher.Functional;
using System;

namespace Catcher.Entity
{
    public class Field : ICloneable
    {
        private object _content;
        public int id { get; set; }
        public int bagid { get; set; }
        public string name { get; set; }
        public string namecn { get; set; }
        public string shortnamecn { get; set; }
        public string datatype { get; set; }
        public int length { get; set; }
        public bool must { get; set; }
        public bool primarykey { get; set; }
        public bool inherit { get; set; }
        public bool enumerable { get; set; }
        public string messageurl { get; set; }
        public string suggesturl { get; set; }
        public string autovalueurl { get; set; }
        public string valipattern { get; set; }
        public int position { get; set; }
        public bool showup { get; set; }
        public string fixvalues { get; set; }
        /// <summary>
        /// Defaults to Unknown, because that member has the value 0.
        /// </summary>
        public FieldStatus status { get; set; }
        /// <summary>
        /// Holds any object; the parameterless constructor starts it as an empty string, and
        /// Bag.NewPrimaryKey stores a GUID string in it.
        /// </summary>
        public object content { get { return _content; } set { _content = value; } }
        public string relField { get; set; }
        public string relContent { get; set; }

        /// <summary>
        /// 验证通过时为空Null
        /// </summary>
        public List<ValiError> valiErrors { get; set; }

        public string valiErrorsString {
            get
            {
                // Joins the enum member names with commas and no spaces: a list holding REQUIRED
                // and TOOLONG gives REQUIRED,TOOLONG, and an empty list gives an empty string.
                if (this.valiErrors == null)
                    return "";
                else
                    return string.Join(",", this.valiErrors);
            }
        }

        /// <summary>
        /// Starts datatype and content as empty strings rather than null, with an empty error list.
        /// </summary>
        public Field()
        {
            valiErrors = new List<ValiError>();
            datatype = "";
            content = "";
        }

        /// <summary>
        /// Trims the content, so a null content throws NullReferenceException; datatype stays null
        /// here, unlike with the parameterless constructor.
        /// </summary>
        public Field(string name, string content)
        {
            valiErrors = new List<ValiError>();
            this.name = name;
            this.content = content.Trim();
        }

        /// <summary>
        /// Copies every property into a new Field, but the valiErrors list is shared rather than
        /// copied, so errors added through a clone also show on the original; content is copied by
        /// reference.
        /// </summary>
        public object Clone()
        {
            Field _field = new Field();
            _field.id = this.id;
            _field.bagid = this.bagid;
            _field.name = this.name;
            _field.namecn = this.namecn;
            _field.shortnamecn = this.shortnamecn;
            _field.datatype = this.datatype;
            _field.length = this.length;
            _field.must = this.must;
            _field.primarykey = this.primarykey;
            _field.inherit = this.inherit;
            _field.enumerable = this.enumerable;
            _field.messageurl = this.messageurl;
            _field.suggesturl = this.suggesturl;
            _field.autovalueurl = this.autovalueurl;
            _field.valiErrors = this.valiErrors;
            _field.valipattern = this.valipattern;
            _field.position = this.position;
            _field.showup = this.showup;
            _field.status = this.status;
            _field.content = this.content;
            _field.relField = this.relField;
            _field.relContent = this.relContent;
            _field.fixvalues = this.fixvalues;
            return _field;
        }
    }

    public enum FieldStatus
    {
        NotExist = -1,
        Unknown = 0,
        Exist = 1,
        New = 2
    }
}

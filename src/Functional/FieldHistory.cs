/*
 * Keeps a list of recently entered values for each program and field as JSON in the
 * application-data folder. The newest value comes first and the list is capped at ten entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Catcher.Functional
{
    public class FieldHistory
    {
        public static void Save()
        {
        }

        public static List<string> Get(string programName, string field)
        {
            var fn = string.Format("{0}.history.txt", field);
            var his = Functional.AppData.Read(programName, fn);
            // An empty or missing file reads as an empty string, which deserializes to null, so
            // Get can return null and Add handles that.
            var lis = Newtonsoft.Json.JsonConvert
                .DeserializeObject<List<string>>(his);
            return lis;
        }

        public static void Add(string programName, string field, string content)
        {
            List<string> list = Get(programName, field);
            if (list == null)
            {
                list = new List<string>();

            }

            // Removes the first match that differs only by case or surrounding whitespace, so a
            // re-entered value moves to the front; the break follows Remove at once because the
            // list changed under the enumerator.
            foreach (var f in list)
            {
                if (f.ToLower().Trim() == content.ToLower().Trim())
                {
                    list.Remove(f);
                    break;
                }
            }
            list.Insert(0, content);
            list = list.Take(10).ToList();
            var ffn = string.Format("{0}.history.txt", field);
            var his = Newtonsoft.Json.JsonConvert.SerializeObject(list);
            Functional.AppData.Write(programName, ffn, his);
        }
    }
}

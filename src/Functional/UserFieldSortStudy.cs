/*
 * Learns a field order for each bag from use. setField counts how often each field is chosen,
 * keyed by lower-cased name, in autofieldsort.txt in the bag's application-data folder. adjust
 * copies those counts onto the current bag's field positions. getSort supplies the dictionary to
 * both methods, and reset overwrites it with an empty one.
 */
using Catcher.Config;
using Catcher.Entity;
using Catcher.Net;
using Guodao;
using Guodao.Login;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Catcher.Functional
{
    public class UserFieldSortStudy
    {
        /// <summary>
        /// The last counted field name, shared across bags, so picking the same field twice in a
        /// row counts once: Title, title, Url, Title gives title 2 and url 1.
        /// </summary>
        static string last = "";
        public static void setField(string fieldName)
        {
            if (last == fieldName.ToLower())
                return;
            var dict = getSort();
            if (dict.ContainsKey(fieldName.ToLower()))
            {
                dict[fieldName.ToLower()]++;
            }
            else
            {
                dict.Add(fieldName.ToLower(), 1);
            }
            Functional.AppData.Write(Config.Environment.CurrentBag.bagCode, "autofieldsort.txt", JsonConvert.SerializeObject(dict));

            last = fieldName.ToLower();
        }

        public static Dictionary<string, int> getSort()
        {
            Dictionary<string, int> d = new Dictionary<string, int>();

            try
            {
                string s = Functional.AppData.Read(Config.Environment.CurrentBag.bagCode, "autofieldsort.txt");
                // An empty read, which includes a missing file, leaves the dictionary empty, and a
                // parse exception is swallowed.
                if (s != null && s != "")
                {
                    d = JsonConvert.DeserializeObject<Dictionary<string, int>>(s);
                }
            }
            catch (Exception ex)
            {
            }

            return d;
        }

        public static void reset()
        {
            Dictionary<string, int> d = new Dictionary<string, int>();
            var s = JsonConvert.SerializeObject(d);
            Functional.AppData.Write(Config.Environment.CurrentBag.bagCode, "autofieldsort.txt", s);
        }

        internal static void adjust()
        {
            var dict = getSort();
            if (dict.Count > 0)
            {
                Config.Environment.CurrentBag.fields.ForEach(f =>
                {
                    if (dict.ContainsKey(f.name.ToLower()))
                    {
                        f.position = dict[f.name.ToLower()];
                    }
                    else
                    {
                        // A field that was never chosen gets position 1, the same as a field
                        // chosen once; nothing changes when there are no counts.
                        f.position = 1;
                    }
                });
            }
        }
    }
}

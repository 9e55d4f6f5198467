/*
 * Loads a bag definition and applies saved field orders to it. createBag caches the raw bag JSON,
 * makes the parsed bag current, then reapplies a locally stored list of name-to-position pairs and
 * re-sorts the fields. getFieldSort takes an ordered list of field names, from a local file or
 * else from the server, and numbers positions from 1 in list order. Both change
 * Config.Environment.CurrentBag, so getFieldSort needs a current bag, such as one set by
 * createBag.
 */
using Catcher.Entity;
using Catcher.Net;
using Guodao;
using Guodao.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Catcher.Functional
{
    public class BagConfig
    {
        public static void createBag(string bagJsonString)
        {
            // The JSON is written before it is parsed, so even input that fails to parse is cached
            // under "bag".
            LocalConfig.writeJSONFile("bag", bagJsonString);
            var bag = Stream.ToObject(bagJsonString, typeof(Bag)) as Bag;
            if (bag != null)
            {
                Config.Environment.CurrentBag = bag;
                var sorts = LocalConfig.readJSONFile(bag.bagCode + ".fieldsort");
                if (sorts.IsNotEmpty())
                {
                    try
                    {
                        var fs = Stream.ToObject(sorts, typeof(List<KeyValuePair<string, int>>)) as List<KeyValuePair<string, int>>;
                        if (fs != null && fs.Count > 0)
                        {

                            // Pairs that name a field the bag lacks are skipped, and fields
                            // missing from the list keep their current position.
                            fs.ForEach(f =>
                            {
                                var field = Config.Environment.CurrentBag.fields.FirstOrDefault(x => x.name == f.Key);
                                if (field != null)
                                    field.position = f.Value;
                            });
                            // Ascending sort, so lower position numbers come first.
                            Config.Environment.CurrentBag.fields.Sort((a, b) => a.position.CompareTo(b.position));

                        }
                    }
                    catch
                    { }
                }
            }
        }


        public static void getFieldSort()
        {
            var filename = Config.Environment.CurrentBag.bagCode + ".field.sort";
            var json = LocalConfig.readJSONFile(filename);
            if (json.IsEmpty())
            {
                List<KeyValuePair<string, string>> p = new List<KeyValuePair<string, string>>();
                p.Add(new KeyValuePair<string, string>("username", Config.Environment.CurrentUser.userId));
                p.Add(new KeyValuePair<string, string>("bagname", Config.Environment.CurrentBag.bagCode));
                json = Http.getJSONString(Config.Url.getfieldsorts, p);
            }
            if (json.IsNotEmpty())
            {

                var fs = Stream.ToObject(json, typeof(List<string>)) as List<string>;
                if (fs != null && fs.Count > 0)
                {
                    var pos = 0;
                    // pos is pre-incremented, so ["title","url"] gives title position 1 and url
                    // position 2.
                    fs.ForEach(f => { Config.Environment.CurrentBag.setFieldPosition(f, ++pos); });

                }

            }
        }


    }
}

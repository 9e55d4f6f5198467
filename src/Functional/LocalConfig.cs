/*
 * Reads and writes JSON text in files named <name>.txt, relative to the process's current
 * directory; a failed read falls back to a server request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Guodao;

namespace Catcher.Functional
{
    public class LocalConfig
    {
        public static string readJSONFile(string filename)
        {
            try
            {
                var json = File.ReadAllText(filename + ".txt");
                return json;
            }
            catch (Exception ex)
            {
                try
                {
                    // Whatever filename was requested, this fallback asks the field-sort endpoint
                    // about the current user and bag, caches a non-empty answer under the bag code
                    // and returns it; an exception here, such as having no current user or bag,
                    // yields "".
                    List<KeyValuePair<string, string>> p = new List<KeyValuePair<string, string>>();
                    p.Add(new KeyValuePair<string, string>("username", Config.Environment.CurrentUser.userId));
                    p.Add(new KeyValuePair<string, string>("bagname", Config.Environment.CurrentBag.bagCode));
                    var json = Net.Http.getJSONString(Config.Url.getfieldsorts, p);
                    if (json.IsNotEmpty())
                        writeJSONFile(Config.Environment.CurrentBag.bagCode, json);
                    return json;
                }
                catch (Exception e)
                {
                    return "";
                }
            }
        }

        public static void writeJSONFile(string filename, string json)
        {
            try
            {
                // Write failures are ignored, so a caller cannot tell whether the file was
                // updated.
                File.WriteAllText(filename + ".txt", json);
            }
            catch (Exception ex)
            {

            }
        }
    }
}

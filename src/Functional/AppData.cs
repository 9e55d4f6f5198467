/*
 * Keeps small text files in the user's roaming application-data folder, one subfolder per folder
 * name. Read and Write both build the path through getFile, which also creates any missing
 * directories. Both methods catch every exception and only send its message to the debug output.
 */
using System;
using System.IO;

namespace Catcher.Functional
{
    public class AppData
    {
        public static void Write(string folder, string filename, string content)
        {
            try
            {
                string file = getFile(folder, filename);

                File.WriteAllText(file, content);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        public static string Read(string folder, string filename)
        {
            try
            {
                string file = getFile(folder, filename);
                return File.ReadAllText(file);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // A missing or unreadable file comes back as an empty string, not null, so callers
                // must treat "" as no data.
                return "";
            }
        }

        static string getFile(string folder, string filename)
        {
            // With folder "bag1" and filename "a.txt" this yields <ApplicationData>\bag1\a.txt on
            // Windows.
            string file =string.Format("{0}{1}{2}{3}{4}",path , sp,folder,sp, filename); 
            Guodao.IO.File.CreateFileDirectory(file);
            return file;
        }

        static string path;

        static string sp;
        static AppData()
        {
            path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            sp = Path.DirectorySeparatorChar.ToString();


        }
    }
}

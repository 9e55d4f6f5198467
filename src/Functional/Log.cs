/*
 * Appends network call records to net.log through one shared writer that is opened when the type
 * loads. debug.txt gets ad hoc debug text through a writer opened and closed on each call.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Catcher.Functional
{
    public class Log
    {
        public static StreamWriter swNet = new StreamWriter("net.log",true,Encoding.UTF8);

        /// <summary>
        /// Each call writes a timestamp and the values joined by tabs, then flushes at once so the
        /// file stays current. The line without its timestamp goes to the SingleRecord view's
        /// handler when one is registered. Errors are swallowed.
        /// </summary>
        public static void netLog(params string[] data)
        {

            if (swNet == null)
            {
                try
                {
                    swNet = new StreamWriter("net.log");
                }
                catch (Exception)
                {
                }
            }
            try
            {
                var line = string.Join("\t", data);
                swNet.WriteLine(DateTime.Now.ToString() + "\t" + line);
                swNet.Flush();
                if (views.SingleRecord.networkMessageHandle != null)
                {
                    views.SingleRecord.networkMessageHandle(line);
                }

            }
            catch (Exception)
            {
            }
        }
        public static void closeNetLog()
        {
            swNet.Flush();
            swNet.Close();
        }


        public static void debug(string s)
        {
            var swDebug = new StreamWriter("debug.txt", true);
            // The timestamp and the message are separated only by a carriage return.
            swDebug.WriteLine(string.Format("{0}\r{1}", DateTime.Now.ToString(), s));
            swDebug.Flush();
            swDebug.Close();

        }
    }
}

// Stand-in for the Guodao library: file helpers.
using System.IO;

namespace Guodao.IO
{
    public static class File
    {
        /// <summary>Creates the folder that the file goes into.</summary>
        public static void CreateFileDirectory(string file)
        {
            var folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
        }
    }
}

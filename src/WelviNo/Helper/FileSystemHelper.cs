/*
 * Builds a path for a file that does not exist yet by trying name, then name-2, name-3 and so on.
 * For example, if report.txt and report-2.txt both exist, the result is report-3.txt.
 */
using System.IO;

namespace WelviNo.Helper
{
    public static class FileSystemHelper
    {
        public static string GetUniqueFileName(string path, string name, string extension)
        {

            if (!File.Exists(path + @"/" + name + extension))
            {
                return path + @"/" + name + extension;
            }

            int i = 2;
            while (File.Exists(path + @"/" + name + "-" + i + extension))
            {
                i++;
            }

            return path + @"/" + name + "-" + i + extension;

        }
    }
}

/*
 * Maintains the temp folder. One method deletes old top-level files in it. The other builds a new
 * file name from the current UTC time and passes it to FileSystemHelper, which adds a numeric
 * suffix if that name already exists.
 */
using System;
using System.IO;
using System.Text;

namespace WelviNo.Helper
{
    public static class TempDataHelper
    {
        public static void CleanUpTempFolder(string tempPath, int maxAge = 7)
        {
            var files = Directory.GetFiles(tempPath, "*.*", SearchOption.TopDirectoryOnly);


            foreach (var file in files)
            {
                var fileInfo = new FileInfo(file);
                // Days counts whole days, so with maxAge 2 a file is deleted only once it is at
                // least three full days old. Files that cannot be deleted are skipped.
                if (DateTime.UtcNow.Subtract(fileInfo.LastWriteTimeUtc).Days <= maxAge) continue;

                try
                {
                    File.Delete(file);
                }
                catch { }

            }
        }

        public static string GetTempFileName(string tempPath, string extension = "")
        {
            StringBuilder fileName = new StringBuilder();

            fileName.Append(DateTime.UtcNow.Month);
            fileName.Append(DateTime.UtcNow.Day);
            fileName.Append(DateTime.UtcNow.Year);
            fileName.Append("-");
            fileName.Append(DateTime.UtcNow.Hour);
            fileName.Append(DateTime.UtcNow.Minute);
            fileName.Append(DateTime.UtcNow.Second);
            fileName.Append(DateTime.UtcNow.Millisecond);

            return FileSystemHelper.GetUniqueFileName(tempPath, fileName.ToString(), extension);

        }
    }
}

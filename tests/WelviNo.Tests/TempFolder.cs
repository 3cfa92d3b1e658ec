using System;
using System.IO;

namespace WelviNo.Tests
{
    /// <summary>
    ///     A folder of its own under the temp folder for each test, deleted afterwards.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "WelviNo.Tests", Guid.NewGuid().ToString("N"));

        protected TempFolder()
        {
            Directory.CreateDirectory(Root);
        }

        protected string CreateFile(string relativePath)
        {
            var path = Path.Combine(Root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}

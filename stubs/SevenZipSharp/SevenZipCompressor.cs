// Stand-in for SevenZipSharp's compressor, which no registry here serves.
// SharpCompress needs no native 7-Zip library, so the path is only kept.
namespace SevenZip
{
    public class SevenZipCompressor
    {
        private static string _libraryPath;

        public static void SetLibraryPath(string libraryPath)
        {
            _libraryPath = libraryPath;
        }
    }
}

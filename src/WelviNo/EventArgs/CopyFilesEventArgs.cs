/*
 * Event payload carrying a list of file paths, a root path and a destination, all stored as given;
 * the list reference is shared, not copied.
 */
using System;
using System.Collections.Generic;

namespace WelviNo.EventArgs
{
    public class CopyFilesEventArgs : System.EventArgs
    {
        public List<string> Files;
        public string RootPath;
        public string Destination;

        public CopyFilesEventArgs(List<string> files, string rootPath, string destination)
        {
            Files = files;
            RootPath = rootPath;
            Destination = destination;
        }
    }
}

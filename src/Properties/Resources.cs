using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace WelviNo.Properties
{
    /// <summary>
    ///     Strongly typed access to the application's resources.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private const string ResourceBaseName = "WelviNo.Properties.Resources";

        private static ResourceManager _resourceManager;
        private static CultureInfo _culture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(_resourceManager, null))
                {
                    var manager = new ResourceManager(ResourceBaseName, typeof(Resources).Assembly);
                    _resourceManager = manager;
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        internal static string BFHistoryDirectory
        {
            get { return ResourceManager.GetString("BFHistoryDirectory", Culture); }
        }

        internal static string ModDownloadLinkDefault
        {
            get { return ResourceManager.GetString("ModDownloadLinkDefault", Culture); }
        }

        internal static string ModFolderName
        {
            get { return ResourceManager.GetString("ModFolderName", Culture); }
        }

        internal static string SevenZipFullFilePath
        {
            get { return ResourceManager.GetString("SevenZipFullFilePath", Culture); }
        }
    }
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Properties
{
    /// <summary>
    ///     Strongly typed access to the application's resources.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ResourceStrings
    {
        private const string ResourceBaseName = "RESOURCE_BASE_NAME";

        private static ResourceManager _resourceManager;
        private static CultureInfo _culture;

        internal ResourceStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(_resourceManager, null))
                {
                    var manager = new ResourceManager(ResourceBaseName, typeof(ResourceStrings).Assembly);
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
    }
}

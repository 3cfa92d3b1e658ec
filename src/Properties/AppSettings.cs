using System.CodeDom.Compiler;
using System.Configuration;

namespace Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class AppSettings : ApplicationSettingsBase
    {
        private static AppSettings _default = (AppSettings)Synchronized(new AppSettings());

        public static AppSettings Default
        {
            get { return _default; }
        }
    }
}

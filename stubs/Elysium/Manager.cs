// Stand-in for Elysium's theme manager, which no registry here serves. A theme is rendering,
// so Apply only keeps the given brushes in the application's resources.
using System.Windows;
using System.Windows.Media;

namespace Elysium
{
    public enum Theme
    {
        Light
    }

    public static class Manager
    {
        public static void Apply(Application application, Theme theme, Brush accentBrush, Brush contrastBrush)
        {
            application.Resources["AccentBrush"] = accentBrush;
            application.Resources["ContrastBrush"] = contrastBrush;
        }
    }
}

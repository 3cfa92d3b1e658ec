// Stand-in for Elysium's window, which no registry here serves: a plain WPF window.
namespace Elysium.Controls
{
    public class Window : System.Windows.Window
    {
    }
}

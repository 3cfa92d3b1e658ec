/*
 * Defines the main WPF window, whose constructor does nothing except load its XAML-declared
 * content.
 */
namespace WelviNo
{
    using System.Windows;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window {
        
        /// <summary>
        /// MainWindow
        /// </summary>
        public MainWindow() {
            // Without this call, the window's XAML-declared controls are never created and the
            // window stays empty.
            this.InitializeComponent();
        }
    }
}

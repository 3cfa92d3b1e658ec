using System.Windows;
using System.Windows.Controls;

// ReSharper disable once CheckNamespace
namespace WelviNo.Views.Installer
{
    /// <summary>
    /// Interaktionslogik für InstallerPageFinishView.xaml
    /// </summary>
    public partial class InstallerPageFinishView : UserControl
    {
        private App _root;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public InstallerPageFinishView()
        {            
            InitializeComponent();

            _root = (App)Application.Current;
        }

        /// <summary>
        /// As soon as user clicks the restart-button, restart app.
        /// </summary>
        /// <param name="sender"><see cref="Button"/></param>
        /// <param name="e"></param>
        private void ButtonRetry_Click(object sender, RoutedEventArgs e)
        {
            _root.Restart();
        }
    }
}

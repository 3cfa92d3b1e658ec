/*
 * Code-behind for the installer's UAC page: it creates its own InstallerPageUacViewModel as
 * DataContext instead of locating one, and either restarts with admin rights or shuts the
 * application down.
 */
using System.Windows;
using System.Windows.Controls;
using WelviNo.Helper;
using WelviNo.ViewModels.Installer;

namespace WelviNo.Views.Installer
{
    /// <summary>
    ///     Interaction logic for InstallerPageUacView.xaml 
    /// </summary>
    public partial class InstallerPageUacView : UserControl
    {
        public InstallerPageUacView()
        {
            InitializeComponent();
            _vm = new InstallerPageUacViewModel();
            DataContext = _vm;
            _app = (App) Application.Current;
        }

        private readonly InstallerPageUacViewModel _vm;
        private readonly App _app;

        private void ButtonRestartAsAdmin_OnClick(object sender, RoutedEventArgs e)
        {
            // The application shuts down only when the restart reports success; on false the
            // current instance keeps running.
            if (!UacHelper.RestartWithAdminRights()) return;
            _app.Shutdown();
        }

        private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
        {
            _app.Shutdown();
        }
    }
}

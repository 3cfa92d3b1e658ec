/*
 * Code-behind for the installer's work page, which starts the installation once the view has
 * loaded.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using WelviNo.ViewModels.Installer;

namespace WelviNo.Views.Installer
{
    /// <summary>
    ///     Interaction logic for InstallerPageWorkView.xaml 
    /// </summary>
    public partial class InstallerPageWorkView : UserControl
    {
        private InstallerViewModel _vm;

        public InstallerPageWorkView()
        {
            InitializeComponent();
        }

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            _vm = (InstallerViewModel) ViewModelLocator.LocateForView(this);
            // Runs each time Loaded fires, and WPF raises Loaded again if the control leaves and
            // re-enters the visual tree.
            _vm.StartInstallation();
        }
    }
}

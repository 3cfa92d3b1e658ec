/*
 * Code-behind for the installer's prerequisites page, which forwards each button click to the
 * InstallerViewModel located for this view. The view model is looked up in View_Loaded, not in the
 * constructor, so every click handler depends on Loaded having run first.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using WelviNo.ViewModels.Installer;

namespace WelviNo.Views.Installer
{
    /// <summary>
    ///     Interaction logic for InstallerPagePrerequisitesView.xaml 
    /// </summary>
    public partial class InstallerPagePrerequisitesView : UserControl
    {
        private InstallerViewModel _vm;

        public InstallerPagePrerequisitesView()
        {
            InitializeComponent();
        }

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            // Caliburn.Micro returns the view model bound to this view; the cast throws if it is
            // any other type.
            _vm = (InstallerViewModel)ViewModelLocator.LocateForView(this);
        }

        private void ButtonChooseEmDir_Click(object sender, RoutedEventArgs e)
        {
            _vm.ShowChooseEmDirDialog();
        }

        private void ButtonChooseWelviNoDir_Click(object sender, RoutedEventArgs e)
        {
            _vm.ShowChooseFenladorDirDialog();
        }

        private void DownloadButton_OnClick(object sender, RoutedEventArgs e)
        {
            _vm.StartCheckDownloadFile();
        }

        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            _vm.NextPageAfterPrerequisites();
        }

        private void ButtonBrowsEmFolder_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the same dialog as ButtonChooseEmDir_Click, so both buttons lead to one
            // action.
            _vm.ShowChooseEmDirDialog();
        }
    }
}

/*
 * Hosts the installer's pages in PageHost and switches pages when the InstallerViewModel asks for
 * it. On load it finds the view model, subscribes to its navigation event and shows the
 * prerequisites page. Every later page change arrives through OnNavigationRequest and goes through
 * GoToPage with a slide-and-fade transition.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using WelviNo.ViewModels.Installer;

namespace WelviNo.Views.Installer
{
    /// <summary>
    ///     Interaction logic for InstallerView.xaml 
    /// </summary>
    public partial class InstallerView : Elysium.Controls.Window
    {
        private InstallerViewModel _vm;

        #region Constructors (1) 

        /// <summary>
        ///     Initializes a new instance of the <see cref="InstallerView" /> class.
        /// </summary>
        public InstallerView()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (3) 

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            _vm = (InstallerViewModel) ViewModelLocator.LocateForView(this);

            _vm.OnNavigationRequest += _vm_OnNavigationRequest;

            // The first page is shown before this class assigns any TransitionType, so it uses
            // whatever transition PageHost already has.
            var page = new InstallerPagePrerequisitesView();
            PageHost.ShowPage(page);
        }

        private void _vm_OnNavigationRequest(object sender, EventArgs.OnNavigationRequestEventArgs e)
        {
            GoToPage(e.Page);
        }

        public void GoToPage(UserControl page)
        {
            PageHost.TransitionType=WpfPageTransitions.PageTransitionType.SlideAndFade;
            PageHost.ShowPage(page);
        }

        #endregion Methods 
    }
}

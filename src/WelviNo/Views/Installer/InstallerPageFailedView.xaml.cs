using System.Windows;
using System.Windows.Controls;

// ReSharper disable once CheckNamespace
namespace WelviNo.Views.Installer
{
    /// <summary>
    /// Interaktionslogik für InstallerPageFailedView.xaml
    /// </summary>
    public partial class InstallerPageFailedView : UserControl
    {
        private App _root;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="ex">Shows the exception cause for user, if user gets into this view after cancelling installation.</param>
        public InstallerPageFailedView(string ex)
        {
            string exception = ex;
            if (ex == "")
                exception = "Ã¯Â¿Â½ erm, What the god damn heck?!"; //fallback error message.
            DataContext = exception;
            InitializeComponent();

            _root = (App)Application.Current;
        }

        /// <summary>
        /// Shut Down App as soon as user clicks at "Abort".
        /// </summary>
        /// <param name="sender"><see cref="Button"/></param>
        /// <param name="e"></param>
        private void ButtonAbort_Click(object sender, RoutedEventArgs e)
        {
            _root.Shutdown();
        }
    }
}

using Caliburn.Micro;
using WelviNo.Common;
using WelviNo.Helper;

// ReSharper disable once CheckNamespace

namespace WelviNo.ViewModels.MainView
{
    /// <summary>
    /// ViewModel of MainView.xaml
    /// </summary>
    public class MainViewModel : TelsavelScreen
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MainViewModel()
        {
        }
    }
}

using System.Windows;
using Caliburn.Micro;
using WelviNo.Common;
using WelviNo.EventArgs;
using WelviNo.Helper;

// ReSharper disable once CheckNamespace

namespace WelviNo.ViewModels.Installer
{
    /// <summary>
    /// ViewModel of the InstallerPageUacView.xaml
    /// </summary>
    public class InstallerPageUacViewModel : TelsavelScreen
    {
        /// <summary>
        /// Indicates whether the application is running with administrator privilege.
        /// </summary>
        private bool _isElevated;

        /// <summary>
        /// Indicates whether the application is running with administrator privilege.
        /// </summary>
        public bool IsElevated
        {
            get { return _isElevated; }
            set { RaiseAndSetIfChanged(ref _isElevated, value); }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InstallerPageUacViewModel()
        {
            IsElevated = UacHelper.IsElevated();
        }
    }
}

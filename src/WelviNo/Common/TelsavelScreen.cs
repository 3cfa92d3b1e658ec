/*
 * Screen base that starts with an empty display name and offers a setter helper that notifies only
 * on real changes.
 */
using System.ComponentModel;
using Caliburn.Micro;

namespace WelviNo.Common
{
    public class TelsavelScreen : Screen, INotifyPropertyChanged
    {
        public TelsavelScreen()
        {
            base.DisplayName = "";
        }

        /// <summary>
        /// Returns false and raises nothing when Object.Equals finds the values equal, so two nulls
        /// count as unchanged.
        /// </summary>
        protected bool RaiseAndSetIfChanged<T>(ref T field, T value, string propertyName = null)
        {
            if (System.Object.Equals(field, value))
                return false;
            field = value;
            this.RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged(string propertyName = null)
        {
            NotifyOfPropertyChange(propertyName);
        }
    }
}

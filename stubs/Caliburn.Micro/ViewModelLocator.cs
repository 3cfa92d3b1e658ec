// Stand-in for the view model locator of Caliburn.Micro's WPF part, which no registry here serves.
using System.Windows;

namespace Caliburn.Micro
{
    public static class ViewModelLocator
    {
        /// <summary>
        ///     The view model of a view: its DataContext, set on the window and inherited by its pages.
        /// </summary>
        public static object LocateForView(object view)
        {
            return ((FrameworkElement)view).DataContext;
        }
    }
}

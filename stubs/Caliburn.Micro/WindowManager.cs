// Stand-in for the window manager of Caliburn.Micro's WPF part, which no registry here serves.
using System;
using System.Linq;
using System.Windows;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        void ShowWindow(object rootModel);
    }

    public class WindowManager : IWindowManager
    {
        /// <summary>
        ///     Shows the window whose name follows from the model's name (ViewModels.XViewModel => Views.XView),
        ///     with the model as its DataContext.
        /// </summary>
        public void ShowWindow(object rootModel)
        {
            var viewName = rootModel.GetType().FullName.Replace("ViewModel", "View");
            var viewType = AssemblySource.Instance.Select(assembly => assembly.GetType(viewName)).First(type => type != null);

            var window = (Window)Activator.CreateInstance(viewType);
            window.DataContext = rootModel;
            window.Show();
        }
    }
}

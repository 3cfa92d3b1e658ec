// Stand-in for the bootstrapper of Caliburn.Micro's WPF part, which no registry here serves.
// It starts the application on top of the real Caliburn.Micro.Core.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Caliburn.Micro
{
    public abstract class Bootstrapper<TRootModel>
    {
        protected Bootstrapper()
        {
            AssemblySource.Instance.Add(Application.Current.GetType().Assembly);
            Configure();

            IoC.GetInstance = GetInstance;
            IoC.GetAllInstances = GetAllInstances;
            IoC.BuildUp = BuildUp;

            Application.Current.Startup += OnStartup;
        }

        protected abstract void Configure();

        protected abstract object GetInstance(Type service, string key);

        protected abstract IEnumerable<object> GetAllInstances(Type service);

        protected abstract void BuildUp(object instance);

        protected abstract void OnStartup(object sender, StartupEventArgs e);
    }
}

/*
 * Caliburn.Micro bootstrapper that resolves services through a MEF container built from every
 * assembly in AssemblySource. Configure builds the container and registers the window manager, an
 * event aggregator and the container itself. GetInstance, GetAllInstances and BuildUp then answer
 * framework requests from that container. On startup, a TELSAVEL-Repositories.xml file beside the
 * executable decides the first window: the main view model if it exists, otherwise the installer
 * view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Caliburn.Micro;

namespace WelviNo
{
    public class Bootstrapper : Bootstrapper<MainWindow>
    {
        /// <summary>
        /// Created in Configure; the lookup overrides below depend on it being set first.
        /// </summary>
        private CompositionContainer _container;

        protected override void Configure()
        {
            var assemblies = AssemblySource.Instance.Select(assembly => new AssemblyCatalog(assembly));

            _container =
                new CompositionContainer(new AggregateCatalog(assemblies.OfType<ComposablePartCatalog>()));

            var batch = new CompositionBatch();

            App.WindowManager = new WindowManager();

            batch.AddExportedValue<IWindowManager>(App.WindowManager);
            batch.AddExportedValue<IEventAggregator>(new EventAggregator());
            batch.AddExportedValue(_container);


            _container.Compose(batch);
        }

       

        /// <summary>
        /// Looks up by the explicit key when one is given, otherwise by the MEF contract name of
        /// the type. When several exports match the first is returned, and when none match an
        /// exception names the contract.
        /// </summary>
        protected override object GetInstance(Type service, string key)
        {
            string contract;

            if (string.IsNullOrEmpty(key))
                contract = AttributedModelServices.GetContractName(service);
            else
            {
                contract = key;
            }

            var exports = _container.GetExportedValues<object>(contract);

            if (exports.Count() > 0)
                return exports.First();
            throw new Exception(string.Format(" Keine Instanz gefunden für {0}.", contract));
        }

        protected override IEnumerable<object> GetAllInstances(Type service)
        {
            return _container.GetExportedValues<object>(AttributedModelServices.GetContractName(service));
        }

        protected override void BuildUp(object instance)
        {
            _container.SatisfyImportsOnce(instance);
        }

        protected override void OnStartup(object sender, StartupEventArgs e)
        {

            // App.ExeDirectory is filled in the App constructor, so this check relies on that
            // having run.
            var exeIsInDirectoryWithRepositoriesXml = System.IO.File.Exists(App.ExeDirectory + "/TELSAVEL-Repositories.xml");

            if (!exeIsInDirectoryWithRepositoriesXml)
            {
                var installerViewModel = new ViewModels.Installer.InstallerViewModel();

                App.WindowManager.ShowWindow(installerViewModel);
            }
            else
            {
                var viewModel = new ViewModels.MainView.MainViewModel();

                App.WindowManager.ShowWindow(viewModel);
            }
        }
    }
}

/*
 * Checks which PropertyChanged names an installer view model raises for a property of its base
 * screen and for one of its own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using WelviNo.ViewModels.Installer;
using Xunit;

namespace WelviNo.Tests
{
    public class TelsavelScreenTests
    {
        [Fact]
        public void BindingsSeeTheBaseScreensAndTheViewModelsOwnNotifications()
        {
            var viewModel = new InstallerPageUacViewModel();
            var changed = new List<string>();
            ((INotifyPropertyChanged) viewModel).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            viewModel.DisplayName = "Installer";
            viewModel.IsElevated = !viewModel.IsElevated;
            // Setting the same value again must raise nothing, so the list ends with the single
            // null from the real change.
            viewModel.IsElevated = viewModel.IsElevated;

            //The view models raise their own changes without a name, which refreshes every binding.
            Assert.Equal(new[] {"DisplayName", null}, changed);
        }
    }
}

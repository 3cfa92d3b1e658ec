// Stand-in for Ookii.Dialogs.Wpf's folder dialog, which no registry here serves.
// The framework's Windows Forms folder dialog does the work.
using System.Windows.Forms;

namespace Ookii.Dialogs.Wpf
{
    public class VistaFolderBrowserDialog
    {
        public string SelectedPath { get; set; }

        public bool? ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = SelectedPath })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;

                SelectedPath = dialog.SelectedPath;
                return true;
            }
        }
    }
}

/*
 * Code-behind for the main window, whose three buttons start external processes found relative to
 * App.ExeDirectory. Each handler catches any exception, including a failed Process.Start, and
 * reports its message in a message box.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Elysium.Controls;
using WelviNo.Helper;

namespace WelviNo.Views.MainView
{
    /// <summary>
    ///     Interaction logic for MainView.xaml 
    /// </summary>
    public partial class MainView : Elysium.Controls.Window
    {
        private readonly App _app;

        public MainView()
        {
            InitializeComponent();
            _app = (App)Application.Current;
        }

        private void ButtonEditor_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The editor search starts from the directory EmergencyHelper derives from the
                // application's exe directory. Each path is built by appending a backslash and a
                // file name.
                var eloEditorRootDir = EmergencyHelper.GetEmergencyRootDirectoryFromMod(App.ExeDirectory);

                // Elo_Editor_2.exe is preferred, and Editor.exe is tried only when it is absent. A
                // message box appears when neither file exists. Either editor gets WelviNo.xml as
                // its single argument.
                if (File.Exists(eloEditorRootDir + @"\Elo_Editor_2.exe"))
                {
                    Process.Start(eloEditorRootDir + @"\Elo_Editor_2.exe", "WelviNo.xml");
                }
                else if (File.Exists(eloEditorRootDir + @"\Editor.exe"))
                {
                    Process.Start(eloEditorRootDir + @"\Editor.exe", "WelviNo.xml");
                }
                else
                {
                    MessageBox.Show("Normaler Emergency-Editor wurde nicht gefunden!", "Emergency MEE - Editor");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ein Fehler ist aufgetaucht: "+ex.Message, "Emergency MEE - Editor");
            }
        }

        private void ButtonEmergency3_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // There is no existence check here, so a missing executable shows up as an
                // exception that the catch block reports.
                Process.Start(App.ExeDirectory + @"\WelviNo.mod\Emergency.exe");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ein Fehler ist aufgetaucht: "+ex.Message, "Emergency MEE");
            }
        }

        private void ButtonEmergency2_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Starts Windows Explorer with the application's directory as its argument.
                Process.Start("explorer.exe", App.ExeDirectory);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ein Fehler ist aufgetaucht: "+ex.Message, "Emergency MEE");
            }
        }
    }
}

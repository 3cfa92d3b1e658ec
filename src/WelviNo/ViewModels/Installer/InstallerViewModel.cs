using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Shell;
using Caliburn.Micro;
using Ookii.Dialogs.Wpf;
using WelviNo.Common;
using WelviNo.EventArgs;
using WelviNo.Helper;
using WelviNo.Properties;
using WelviNo.Views.Installer;
using SevenZip;
using System.Windows.Controls;

// ReSharper disable once CheckNamespace

namespace WelviNo.ViewModels.Installer
{
    /// <summary>
    /// ViewModel of the Installer.xaml
    /// </summary>
    public class InstallerViewModel : TelsavelScreen
    {
        /// <summary>
        /// Default link to the needed file on server.
        /// </summary>
        private static string ModDownloadLink = Resources.ModDownloadLinkDefault;

        /// <summary>
        /// Indicates if user has selected <see cref="EmergencyRootPath"/> OR if the <see cref="EmergencyRootPath"/> has been found to be valid.
        /// </summary>
        private bool _checkEmFound;

        /// <summary>
        /// Indicates if the <see cref="FenladorModPath"/> has been found to be already installed.
        /// </summary>
        private bool _checkFenladorFound;

        /// <summary>
        /// Indicates if the process of checking if the <see cref="ModDownloadLink"/> is accessible, is completed.
        /// </summary>
        private bool _checkDownloadServerCompleted = true;

        /// <summary>
        /// Indicates if the <see cref="ModDownloadLink"/> is accessible.
        /// </summary>
        private bool _checkDownloadServer;

        /// <summary>
        /// Will be switched to the path of Emergency Root as soon as it has been found or selected.
        /// </summary>
        private string _emergencyRootPath;

        /// <summary>
        /// Will be switched to the path of the mod inside Emergency Root.
        /// </summary>
        private string _fenladorModPath;

        /// <summary>
        /// The Percentage of the Download
        /// </summary>
        private int _downloadPercentage;

        /// <summary>
        /// The total bytes to download
        /// </summary>
        private long _downloadTotalBytes;

        /// <summary>
        /// The received bytes
        /// </summary>
        private long _downloadReceivedBytes;

        /// <summary>
        /// The Percentage of the Copy
        /// </summary>
        private int _copyPercentage;

        /// <summary>
        /// Indicates whether the download has been completed
        /// </summary>
        private bool _downloadCompleted;

        /// <summary>
        /// Indicates whether the copying has been completed
        /// </summary>
        private bool _copyCompleted;

        /// <summary>
        /// Indicates if Extraction has been started
        /// </summary>
        private bool _extractionStarted;

        /// <summary>
        /// The Percentage of the Extraction
        /// </summary>
        private int _extractionPercentage;

        /// <summary>
        /// Will be filled with an exception message, if there occurred an exception. E.g. at worker methods, after installation has been
        /// performed.
        /// </summary>
        public string ExceptionMessage;

        /// <summary>
        /// Indicates if user has selected <see cref="EmergencyRootPath"/> OR if the <see cref="EmergencyRootPath"/> has been found to be valid.
        /// </summary>
        public bool CheckEmFound
        {
            get { return _checkEmFound; }
            set { RaiseAndSetIfChanged(ref _checkEmFound, value); }
        }

        /// <summary>
        /// Indicates if the <see cref="FenladorModPath"/> has been found to be already installed.
        /// </summary>
        public bool CheckFenladorFound
        {
            get { return _checkFenladorFound; }
            set { RaiseAndSetIfChanged(ref _checkFenladorFound, value); }
        }

        /// <summary>
        /// Indicates if the process of checking if the <see cref="ModDownloadLink"/> is accessible, is completed.
        /// </summary>
        public bool CheckDownloadServerCompleted
        {
            get { return _checkDownloadServerCompleted; }
            set { RaiseAndSetIfChanged(ref _checkDownloadServerCompleted, value); }
        }

        /// <summary>
        /// Indicates if the <see cref="ModDownloadLink"/> is accessible.
        /// </summary>
        public bool CheckDownloadServer
        {
            get { return _checkDownloadServer; }
            set { RaiseAndSetIfChanged(ref _checkDownloadServer, value); }
        }

        /// <summary>
        /// Will be switched to the path of Emergency Root as soon as it has been found or selected.
        /// </summary>
        public string EmergencyRootPath
        {
            get { return _emergencyRootPath; }
            set { RaiseAndSetIfChanged(ref _emergencyRootPath, value); }
        }

        /// <summary>
        /// Will be switched to the path of the mod inside Emergency Root.
        /// </summary>
        public string FenladorModPath
        {
            get { return _fenladorModPath; }
            set { RaiseAndSetIfChanged(ref _fenladorModPath, value); }
        }

        /// <summary>
        /// The Percentage of the Download
        /// </summary>
        public int DownloadPercentage
        {
            get { return _downloadPercentage; }
            set { RaiseAndSetIfChanged(ref _downloadPercentage, value); }
        }

        /// <summary>
        /// The total bytes to download
        /// </summary>
        public long DownloadTotalBytes
        {
            get { return _downloadTotalBytes; }
            set { RaiseAndSetIfChanged(ref _downloadTotalBytes, value); }
        }

        /// <summary>
        /// The received bytes
        /// </summary>
        public long DownloadReceivedBytes
        {
            get { return _downloadReceivedBytes; }
            set { RaiseAndSetIfChanged(ref _downloadReceivedBytes, value); }
        }

        /// <summary>
        /// The Percentage of the Copy
        /// </summary>
        public int CopyPercentage
        {
            get { return _copyPercentage; }
            set { RaiseAndSetIfChanged(ref _copyPercentage, value); }
        }

        /// <summary>
        /// Indicates whether the download has been completed
        /// </summary>
        public bool DownloadCompleted
        {
            get { return _downloadCompleted; }
            set { RaiseAndSetIfChanged(ref _downloadCompleted, value); }
        }

        /// <summary>
        /// Indicates whether the copying has been completed
        /// </summary>
        public bool CopyCompleted
        {
            get { return _copyCompleted; }
            set { RaiseAndSetIfChanged(ref _copyCompleted, value); }
        }

        /// <summary>
        /// Indicates if Extraction has been started
        /// </summary>
        public bool ExtractionStarted
        {
            get { return _extractionStarted; }
            set { RaiseAndSetIfChanged(ref _extractionStarted, value); }
        }

        /// <summary>
        /// The Percentage of the Extraction
        /// </summary>
        public int ExtractionPercentage
        {
            get { return _extractionPercentage; }
            set { RaiseAndSetIfChanged(ref _extractionPercentage, value); }
        }

        /// <summary>
        /// Called when a page should be replaced.
        /// </summary>
        public event OnNavigationRequestHandler OnNavigationRequest;

        /// <summary>
        /// <see cref="WebClient"/> object used for downloading files asynchronously.
        /// </summary>
        private WebClient _downloadWebClient;

        /// <summary>
        /// <see cref="BackgroundWorker"/> object used for checking if the <see cref="ModDownloadLink"/> is accessible.
        /// </summary>
        private BackgroundWorker _workerCheckDownloadServer;

        /// <summary>
        /// <see cref="BackgroundWorker"/> object used to move imported Mod-Files to <see cref="EmergencyRootPath"/>, asynchronously.
        /// </summary>
        private BackgroundWorker _workerCopyImport;

        /// <summary>
        /// Buffer for downloaded file path.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// The delegate to handle the <see cref="OnNavigationRequest"/> event.
        /// </summary>
        public delegate void OnNavigationRequestHandler(object sender, OnNavigationRequestEventArgs e);

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InstallerViewModel()
        {
            //Check if the Emergency Root directory can be found.
            CheckEmDir(Directory.GetCurrentDirectory());

            //Setup WebClient with DownloadProgressChangedEvent and DownloadFileCompletedEvent
            _downloadWebClient = new WebClient();
            _downloadWebClient.DownloadProgressChanged += OnDownloadWebClientProgressChanged;
            _downloadWebClient.DownloadFileCompleted += OnDownloadWebClientCompleted;

            //Setup BackgroundWorker
            _workerCopyImport = new BackgroundWorker {WorkerReportsProgress = true};
            _workerCopyImport.DoWork += WorkerCopyImport_DoWork;
            _workerCopyImport.ProgressChanged += WorkerCopyImport_ProgressChanged;
            _workerCopyImport.RunWorkerCompleted += WorkerCopyImport_RunWorkerCompleted;

            //Last but not least: Check Download Server.
            StartCheckDownloadFile();
        }

        /// <summary>
        /// This function is triggered only if all files from import folder has been moved to their specific install locations on user specific machine.
        /// Here we will try to start the extraction of the downloaded file.
        /// </summary>
        /// <param name="sender"><see cref="BackgroundWorker"/></param>
        /// <param name="e"></param>
        private void WorkerCopyImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //A failed copy has already been reported by the progress handler, so nothing is extracted.
            if (e.Error != null)
                return;

            //Notify, that the copy process has been finished. This will update the xaml.
            CopyCompleted = true;

            //Starting the extraction
            ExtractDownloadedDataFile();
        }

        /// <summary>
        ///     This function triggers with the current process-progress of the copy progress.<br />
        ///     What's happening if this occurs:
        ///     <list type="bullet">
        ///         <item>
        ///             <description>Progress gets changed to "current process-progress.</description>
        ///         </item>
        ///         <item>
        ///             <description>
        ///                 <see cref="_copyPercentage" /> will be changed. This will updates the data-binding inside
        ///                 the view.
        ///             </description>
        ///         </item>
        ///     </list>
        /// </summary>
        /// <param name="sender">The BackgroundWorker itself.</param>
        /// <param name="e"><see cref="ProgressChangedEventArgs" /> have the information about current process percentage.</param>
        private void WorkerCopyImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //Hacky, but fast workarround to have an exit path inside the DoWork method, if an exception occurred.
            if (e.ProgressPercentage == -1)
            {
                ExceptionMessage = ((System.Exception) e.UserState).Message;
                ChangeWindowTaskBarState(TaskbarItemProgressState.Error);
                _downloadWebClient.CancelAsync();
                NavigateInstallerToFailPage(StringDecoder.Decode(""));
            }
            else
            {
                CopyPercentage = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Here we are doing the importing files process.
        /// This method will be invoked asynchronously.
        /// Progress will be reported back with the current file percentage via "ReportProgress" method throwing the event 
        /// <see cref="WorkerCopyImport_ProgressChanged"/> calling a delegate method, which will take care of binding some variables to show the current state
        /// in the view.
        /// After that this method is done, it will fire the event <see cref="WorkerCopyImport_RunWorkerCompleted"/>.
        /// </summary>
        /// <param name="sender"><see cref="BackgroundWorker"/> object.</param>
        /// <param name="e"><see cref="DoWorkEventArgs"/></param>
        private void WorkerCopyImport_DoWork(object sender, DoWorkEventArgs e)
        {
            //Get an instance of CopyFilesEventArgs from DoWork method arguments. 
            CopyFilesEventArgs arguments = (CopyFilesEventArgs) e.Argument;

            //Number of files copied so far
            double copiedFiles = 0;

            try
            {
                //enumerate each file of import folder
                foreach (string file in arguments.Files)
                {
                    //Path of the file relative to the root path.
                    string fileMod = file.Substring(arguments.RootPath.Length);

                    //getting directory of the destination file
                    string dirMod = Path.GetDirectoryName(arguments.Destination + @"\" + fileMod);

                    //if directory doesn't exist yet, create him.
                    if (Directory.Exists(dirMod) == false)
                        Directory.CreateDirectory(dirMod);

                    //Copy actual file to directory.
                    File.Copy(file, arguments.Destination + @"\" + fileMod, true);

                    //Report back current progress as Integer.
                    _workerCopyImport.ReportProgress((int) Math.Round(((copiedFiles / arguments.Files.Count) * 100), 0));

                    //one more file has been copied
                    copiedFiles++;
                }
            }
            catch (System.Exception exception)
            {
                _workerCopyImport.ReportProgress(-1, exception);
                throw;
            }
        }

        /// <summary>
        /// Called as soon as the <see cref="_downloadWebClient"/> is done with downloading the defined file <see cref="ModDownloadLink"/>.
        /// </summary>
        /// <param name="sender"><see cref="WebClient"/> object.</param>
        /// <param name="e"><see cref="WebClient"/> - AsyncCompletedEventArgs</param>
        // ReSharper disable once RedundantAssignment
        private void OnDownloadWebClientCompleted(object sender, AsyncCompletedEventArgs e)
        {
            //A cancelled download is handled by the code that cancelled it.
            if (e.Cancelled)
                return;

            //A failed download must not be extracted.
            if (e.Error != null)
            {
                ChangeWindowTaskBarState(TaskbarItemProgressState.Error);
                NavigateInstallerToFailPage(e.Error.Message);
                return;
            }

            //Notify, that the download has been finished. This will update the xaml.
            DownloadCompleted = true;

            //Starting the extraction
            ExtractDownloadedDataFile();
        }

        /// <summary>
        /// Called with each change of percentage while downloading.<br></br>
        /// What's happening if this occurs:
        /// <list type="bullet">
        ///   <item>
        ///     <description>Handler updates <see cref="DownloadPercentage"/> and other to show the user the current state of downloading process.</description>
        ///   </item>
        ///   <item>
        ///     <description>Handler updates the progress shown in the taskbar.</description>
        ///   </item>
        /// </list>
        /// </summary>
        /// <param name="sender"><see cref="WebClient"/> object.</param>
        /// <param name="e"></param>
        // ReSharper disable once RedundantAssignment
        // ReSharper disable once InconsistentNaming
        private void OnDownloadWebClientProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            //Notify the current download state. This will update the xaml.
            DownloadPercentage = e.ProgressPercentage;
            DownloadTotalBytes = e.TotalBytesToReceive;
            DownloadReceivedBytes = e.BytesReceived;

            //Download takes the first 60 % of the overall percentage
            ChangeWindowTaskBarValue((int)(e.ProgressPercentage * 0.6));
        }

        /// <summary>
        /// Changes the progress state of the taskbar process display. See also:
        /// <see cref="InstallerViewModel.ChangeWindowTaskBarValue(int)"/>.<br></br>
        /// Allows us to get a progress bar inside the taskbar for this running application.<br></br>
        /// E.g. for: <see cref="TaskbarItemProgressState.Normal"/>, <see cref="TaskbarItemProgressState.Error"/>, <see cref="TaskbarItemProgressState.None"/>, paused, indeterminate
        /// </summary>
        /// <param name="state"><see cref="TaskbarItemProgressState"/></param>
        // ReSharper disable once InconsistentNaming
        private void ChangeWindowTaskBarState(TaskbarItemProgressState state)
        {

            for (int i = 0; i < Application.Current.Windows.Count; i++)
            {
                Window currentWindow = Application.Current.Windows[i];
                // ReSharper disable once SwitchStatementMissingSomeCases
                if (currentWindow.TaskbarItemInfo is null)
                    currentWindow.TaskbarItemInfo = new TaskbarItemInfo();

                // ReSharper disable once PossibleNullReferenceException
                currentWindow.TaskbarItemInfo.ProgressState = state;
            }
        }

        /// <summary>
        ///     Changes the progress bar value for the taskbar process display.
        ///     See also: <seealso cref="InstallerViewModel.ChangeWindowTaskBarState" />
        /// </summary>
        /// <param name="percent">Current percent-value from 0 to 100.</param>
        // ReSharper disable once InconsistentNaming
        private void ChangeWindowTaskBarValue(int percent)
        {
            for (int i = 0; i < Application.Current.Windows.Count; i++)
            {
                Window currentWindow = Application.Current.Windows[i];
                // ReSharper disable once SwitchStatementMissingSomeCases
                if (currentWindow.TaskbarItemInfo is null)
                    currentWindow.TaskbarItemInfo = new TaskbarItemInfo();

                // ReSharper disable once PossibleNullReferenceException
                currentWindow.TaskbarItemInfo.ProgressValue = (percent / 100.0f);
            }
        }

        /// <summary>
        /// Starts extraction of downloaded data file, which will be written into the <see cref="EmergencyRootPath"/> directory.
        /// Does nothing as long as copying or downloading is still busy.
        /// </summary>
        private void ExtractDownloadedDataFile()
        {
            //Only extract as soon as both, copying and downloading, are done.
            if (_workerCopyImport.IsBusy || _downloadWebClient.IsBusy || !DownloadCompleted || !CopyCompleted)
                return;

            //set path to 7z-library directory
            SevenZipCompressor.SetLibraryPath(App.ExeDirectory + Resources.SevenZipFullFilePath);

            //create new instance of SevenZipExtractor
            SevenZipExtractor extractor = new SevenZipExtractor(_fileName);

            //extracting files asynchronously from buffered _fileName to EmergencyRootPath
            extractor.Extracting += OnExtractingProgress;
            extractor.ExtractionFinished += OnExtractingFinished;
            extractor.BeginExtractArchive(EmergencyRootPath + @"\");

            ExtractionStarted = true;
        }

        /// <summary>
        /// Method which will be fired as soon as extractor is finished with extracting files.<br></br>
        /// Will navigate user to <see cref="InstallerPageFinishView"/>.
        /// </summary>
        /// <param name="sender"><see cref="SevenZipExtractor"/> object.</param>
        /// <param name="e"></param>
        private void OnExtractingFinished(object sender, System.EventArgs e)
        {
            //Wait a few milliseconds, so the progress will be displayed correctly for the user.
            System.Threading.Thread.Sleep(500);

            //Clean up buffered download file.
            try
            {
                File.Delete(_fileName);
            }
            catch
            {
                //Deleting the buffered file is not essential.
            }

            //Removing close event handler cuz installation is finally completed.
            Application.Current.Windows[0].Closing -= OnWindowClosing;

            ChangeWindowTaskBarState(TaskbarItemProgressState.None);

            //navigate user to InstallerPageFinishView
            NavigateToPage(new InstallerPageFinishView());
        }

        /// <summary>
        /// Handler method for asynchronously extracting, which fires with current extract state as <see cref="ProgressEventArgs"/><br></br>
        ///  What happens:<br></br>
        /// <list type="bullet">
        ///   <item>
        ///     <description>Handler updates <see cref="ExtractionPercentage"/> and other to show the user the current state of extracting process.</description>
        ///   </item>
        ///   <item>
        ///     <description>Handler updates the progress shown in the taskbar.</description>
        ///   </item>
        /// </list>
        /// </summary>
        /// <param name="sender"><see cref="SevenZipExtractor"/> object.</param>
        /// <param name="e"><see cref="ProgressEventArgs"/>Contains information about extract state.</param>
        private void OnExtractingProgress(object sender, ProgressEventArgs e)
        {
            //Update xaml and notify user.
            ExtractionPercentage = e.PercentDone;

            //Updating taskbar, from 60 to 100 %. Primarily 40%.
            ChangeWindowTaskBarValue((int)(e.PercentDone * 0.4) + 60);

        }

        /// <summary>
        /// Asks User if he really wants to cancel the installation, if <see cref="MainWindow"/> gets a close event.
        /// </summary>
        /// <param name="sender"><see cref="MainWindow"/> object.</param>
        /// <param name="e"></param>
        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            //Don't let the window close, unless the user confirms to cancel the installation.
            e.Cancel = true;

            MessageBoxResult result = System.Windows.MessageBox.Show(
                "Are you sure you want to cancel the installation?",
                "Abort Installation?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                CancelInstallation();

                //user confirmed, so the window may close.
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Navigates user to Installer Fail Page, while passing a string which describes the error.
        /// </summary>
        /// <param name="ex">Parameter which will described state of exception.</param>
        private void NavigateInstallerToFailPage(string ex = "")
        {
            //if an exception description has been passed, keep it for the InstallerPageFailedView
            if (ex != "")
            {
                ExceptionMessage = ex;
            }

            //Removing close event handler cuz installation process is cancelled.
            Application.Current.Windows[0].Closing -= OnWindowClosing;

            //navigate user to InstallerPageFailedView
            NavigateToPage(new InstallerPageFailedView(ExceptionMessage));
        }

        /// <summary>
        /// Fires the <see cref="OnNavigationRequest"/> event.
        /// </summary>
        /// <param name="page"></param>
        public void NavigateToPage(UserControl page)
        {
            OnNavigationRequestHandler handler = OnNavigationRequest;

            //Function event switch to another user control
            handler?.Invoke(this, new OnNavigationRequestEventArgs(page));
        }

        /// <summary>
        /// Checks whether the given path is the root directory of EM:BF2. If no path is passed, the directory of the executable
        /// (or the root directory of the mod it is placed in) will be checked.
        /// </summary>
        /// <param name="path">Path to check. If none is set, will check App.ExeDirectory.</param>
        /// <param name="reselect">Only show a message, if the directory has been selected manually.</param>
        public void CheckEmDir(string path = "", bool reselect = false)
        {
            //If no path has been passed, use the app directory. If it is a mod directory, use its Emergency root directory.
            if (path == "")
            {
                path = App.ExeDirectory;
                if (EmergencyHelper.IsModDirectory(path))
                    path = EmergencyHelper.GetEmergencyRootDirectoryFromMod(path);
            }

            //Check directory => path is inside EM:BF2 directory
            if (EmergencyHelper.IsEmergencyRootDirectory(path))
            {
                CheckEmFound = true;
                EmergencyRootPath = path;
                if (CheckFenladorFound == false) //only if fenlador hasn't been found
                    CheckFenladorDir(EmergencyRootPath + @"\" + Properties.Resources.ModFolderName); //check if fenlador-mod folder exists

            }
            //Check, if directory from manual selection has been found. Shows hand-icon messagebox.
            else if (reselect)
            {
                const string msg =
                    "Current selected directory is not the one of EM:BF2!\n\rPleaes re-select the EM:BF2 directory!";
                const string title = "Failure";
                const MessageBoxButton button = MessageBoxButton.OK;
                System.Windows.MessageBox.Show(msg, title, button, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Checks whether the given path is a valid installation of the mod. If no path is passed, the mod folder inside
        /// <see cref="EmergencyRootPath"/> will be checked, as far as it has been found.
        /// </summary>
        /// <param name="path">Path of the mod directory.</param>
        public void CheckFenladorDir(string path = "")
        {
            if (path == "")
            {
                //Without Emergency Root there is nothing to check.
                if (!CheckEmFound)
                    return;

                path = EmergencyRootPath + StringDecoder.Decode("");
            }

            //The directory has to be a mod directory, containing the expected files.
            if (EmergencyHelper.IsModDirectory(path)
                && File.Exists(path + StringDecoder.Decode(""))
                && File.ReadAllText(path + StringDecoder.Decode("")).Contains(StringDecoder.Decode(""))
                && File.Exists(path + StringDecoder.Decode("")))
            {
                CheckFenladorFound = true;
                FenladorModPath = path;
            }
        }

        /// <summary>
        /// User can select <see cref="EmergencyRootPath"/> by himself. This method invokes <see cref="VistaFolderBrowserDialog"/> to achieve such a task.
        /// </summary>
        public void ShowChooseEmDirDialog()
        {
            VistaFolderBrowserDialog emDirectoryDialog = new VistaFolderBrowserDialog();
            //show dialog
            bool? dialogResult = emDirectoryDialog.ShowDialog();

            //Check, if the dialog has been confirmed.
            if (dialogResult.GetValueOrDefault() == true && dialogResult != null)
            {
                //passing result of dialog to CheckEmDir method.
                CheckEmDir(emDirectoryDialog.SelectedPath, true);
            }
        }

        /// <summary>
        /// User also can select <see cref="FenladorModPath"/> by himself. The selected directory will be validated as mod directory.
        /// If it is valid and Emergency Root hasn't been found yet, the Emergency Root will be searched starting from the mod directory.
        /// </summary>
        public void ShowChooseFenladorDirDialog()
        {
            VistaFolderBrowserDialog fenladorDirectoryDialog = new VistaFolderBrowserDialog();

            bool? dialogResult = fenladorDirectoryDialog.ShowDialog();
            //Check, if the dialog has been confirmed.
            if (dialogResult.GetValueOrDefault() == true && dialogResult != null)
            {
                CheckFenladorDir(fenladorDirectoryDialog.SelectedPath + @"\");

                //If the selected directory is not valid -> display message
                if (CheckFenladorFound == false)
                {
                    const string msg =
                        "UwU senpai! Similar installation of the tools has been already detected.\nTool will be installed as an external map instead of in-game-map.";
                    const string title = "Failure";
                    const MessageBoxButton button = MessageBoxButton.OK;
                    System.Windows.MessageBox.Show(msg, title, button, MessageBoxImage.Hand);
                }
                else if (CheckEmFound == false)
                {
                    //Search Emergency Root Folder starting from the selected mod folder.
                    string potentialPath =
                        EmergencyHelper.GetEmergencyRootDirectoryFromMod(
                            FenladorModPath);
                    CheckEmDir(potentialPath);
                }
            }
        }

        /// <summary>
        /// Starts the <see cref="BackgroundWorker"/>, to check if the file defined at <see cref="ModDownloadLink"/> is prepared on the server.<br></br>
        /// After that the method forces <see cref="CheckDownloadServerCompleted"/> to be false, until the check has been completed.
        /// </summary>
        public void StartCheckDownloadFile()
        {
            if (_workerCheckDownloadServer == null)
            {
                _workerCheckDownloadServer = new BackgroundWorker();
                _workerCheckDownloadServer.DoWork += OnWorkerCheckDownloadServerDoWork;
                _workerCheckDownloadServer.RunWorkerCompleted += OnWorkerCheckDownloadServerCompleted;
            }

            //only start a new check, if the previous one has been completed.
            if (CheckDownloadServerCompleted == true) {
                _workerCheckDownloadServer.RunWorkerAsync(); //checking download file inside worker method
                CheckDownloadServerCompleted = false; //check is running now.
            }
        }

        /// <summary>
        /// This method is part of the <see cref="BackgroundWorker"/>, which checks if the data server (<see cref="ModDownloadLink"/>) is accessible.<br></br>
        /// </summary>
        /// <param name="sender"><see cref="BackgroundWorker"/> object.</param>
        /// <param name="e"><see cref="DoWorkEventArgs"/></param>
        private void OnWorkerCheckDownloadServerDoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = HttpHelper.IsWebFileAccessible(ModDownloadLink, 5000, null);
        }

        /// <summary>
        /// This method runs as soon as the <see cref="_workerCheckDownloadServer"/> has been completed.
        /// </summary>
        /// <param name="sender"><see cref="BackgroundWorker"/> object.</param>
        /// <param name="e"><see cref="RunWorkerCompletedEventArgs"/></param>
        private void OnWorkerCheckDownloadServerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CheckDownloadServer = (bool)e.Result;
            //inform viewmodel, that we have done our job.
            CheckDownloadServerCompleted = true;
        }

        /// <summary>
        /// If we are allowed to write into the installation directory, the installation can start. Otherwise the user
        /// will be asked for administrator privilege.
        /// </summary>
        public void NextPageAfterPrerequisites()
        {
            if (UacHelper.CanWriteInDirectory(EmergencyRootPath + Resources.BFHistoryDirectory))
                NavigateToPage(new InstallerPageWorkView());
            else
                NavigateToPage(new InstallerPageUacView());
        }

        /// <summary>
        /// Method bundles all tasks, which are needed to start the entire installation process.<br></br>
        /// We start WebClient asynchronously to download the file which defined inside <see cref="ModDownloadLink"/>. We also need to create a list
        /// with files and pass it to the <see cref="BackgroundWorker"/>: <see cref="_workerCopyImport"/>, which copies these files.
        /// </summary>
        public void StartInstallation()
        {
            //adding Closing-Event handler as soon as installation process begins, so the user has to confirm an abort.
            Application.Current.Windows[0].Closing += OnWindowClosing;

            //Files in ../import
            const string pattern = @"*";
            //Files in ../import and also in subdirectories
            const SearchOption dirInclude = SearchOption.AllDirectories;
            //the return array with all the filepaths.
            List<string> files = new List<string>();
            //add the file lists to the result
            files.AddRange(Directory.GetFiles(FenladorModPath + @"data\shellmenu", pattern, dirInclude));
            files.AddRange(Directory.GetFiles(FenladorModPath + @"data\shellmenu", pattern, dirInclude));
            files.AddRange(Directory.GetFiles(FenladorModPath + @"kits\EManagerKit\ShellMenuAssets", pattern, dirInclude));
            files.Add(FenladorModPath + @"data\kickvoters.txt");
            files.Add(FenladorModPath + @"data\banlists\aracheckerbanlist_agis_cheaters.xml");
            

            //Create args with the files, their root path and the destination
            CopyFilesEventArgs args = new CopyFilesEventArgs(files, FenladorModPath, EmergencyRootPath + @"\");

            //Do the copying stuff asynchronously
            _workerCopyImport.RunWorkerAsync(args);

            //Generate new file name for downloading the needed data file
            _fileName = FileSystemHelper.GetUniqueFileName(App.TempDirectory, "EMBF2-Fenlador-Package_", ".7z");

            //Retrieve data file from server asynchronously
            _downloadWebClient.DownloadFileAsync(new Uri(ModDownloadLink), _fileName);

            //Set Startup-Values for TaskBar indicator
            ChangeWindowTaskBarValue(0);
            ChangeWindowTaskBarState(TaskbarItemProgressState.Normal);
        }

        /// <summary>
        /// As the name of the method says: We are going to cancel the installation and clean up the downloaded file.
        /// </summary>
        public void CancelInstallation()
        {
            //Cancel DownloadWebClient, if it's running.
            if (_downloadWebClient.IsBusy)
                _downloadWebClient.CancelAsync();

            //Wait a moment, so the WebClient is able to clean up itself.
            System.Threading.Thread.Sleep(1000);

            //try to delete _fileName. The WebClient may still be busy with cleaning up itself.
            try
            {
                File.Delete(_fileName);
            }
            catch
            {
                //Deleting the buffered file is not essential.
            }
        }
    }
}

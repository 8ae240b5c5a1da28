/*
 * Downloads, one after another, the update archives that follow the current patch level into a
 * per-install folder under local application data, then reports the result with a tray balloon.
 * The constructor rejects a second instance and reads the arguments, then launchProcess asks the
 * update server for the next archive URL. downloadFileFromFTP fetches that archive asynchronously
 * into a temp file, and evDownloadCompleted moves it into place, raises _patchVersion to the
 * number in its file name and calls launchProcess again. The chain ends when the server returns
 * nothing or fails, or when a download fails or its name has no patch number.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Drawing;
using System.Windows.Interop;

using Microsoft.Win32;
using System.Security.Cryptography;

using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Updater
{
	/// <summary>
	/// Logique d'interaction pour Main.xaml
	/// </summary>
	public partial class Main : Window
	{
		/// <summary>
		/// Tray icon used for the final balloon; stays null if its image could not be loaded, and
		/// every use checks for that.
		/// </summary>
		private NotifyIcon _notifyIcon;
		private String _applicationName;

		// program args
		private String _versionExe;
		/// <summary>
		/// Patch level sent to the server; after each archive is stored it becomes that archive's
		/// patch number, so the next request asks for the patch after it.
		/// </summary>
		private UInt32 _patchVersion;
		private UInt32 _productID;

		// dowloading vars
		private string _currentTempFilePath;
		private string _currentFileName;
		/// <summary>
		/// Number of archives downloaded and moved in this run; an archive that was already on disk
		/// is not counted, and a balloon is only shown when this is above zero.
		/// </summary>
		private UInt32 _countUpdatesAvailable;

		// flag
		private bool _getOnlyProductionPatches = true; // only keep the non-test patches

		public Main()
		{
			// only the first instance start process
			if (isProgramAlreadyRunning())
			{
				WriteToFile("Program already running, closing this instance");
				this.Close();
				return;
			}

			// parse program args
			string[] args = Environment.GetCommandLineArgs();
			// args[0] is the executable path, so 5 or 6 entries mean 4 required arguments plus an
			// optional application name.
			if (args.Length < 5 || args.Length > 6)
			{
				WriteToFile("Usage: Updater.exe (BauxiteDatabaseVersion) (PatchNumber) (ProductID) (OnlyProductionPatches) [(BrandName)]");
				this.Close();
				return;
			}
			this._versionExe = args[1];
			this._patchVersion = UInt32.Parse(args[2]);
			this._productID = UInt32.Parse(args[3]);

			// Only the value 1 selects production patches; any other integer selects all patches,
			// and a non-numeric value makes int.Parse throw.
			this._getOnlyProductionPatches = (int.Parse(args[4]) == 1) ? true : false;

			if (args.Length == 6)
				this._applicationName = args[5];
			else
				this._applicationName = "Ccs.exe";

			InitializeComponent();

			// Create icon for program
			try
			{
				this._notifyIcon = new NotifyIcon();
				this._notifyIcon.Icon = new Icon(App.GetResourceStream(new Uri("pack://application:,,,/Images/notifyIcon.ico")).Stream);
				// Once the balloon closes, the icon is hidden and disposed so it does not stay in
				// the tray.
				this._notifyIcon.BalloonTipClosed += (sender, e) =>
				{
					var thisIcon = (NotifyIcon)sender;
					thisIcon.Visible = false;
					thisIcon.Dispose();
				};
			}
			catch (Exception e)
			{
				WriteToFile("Exception thrown when initializing icon: " + e.Message);
				this._notifyIcon = null;
			}

			// Start update process
			this.launchProcess();

			this.DataContext = this;
		}

		private void launchProcess()
		{
			lUpdateInformation.Content = Properties.Resources.CheckForUpdates;
			lDownloadPercentage.Visibility = Visibility.Hidden;
			pbDownload.Visibility = Visibility.Hidden;


			WriteToFile("Launching process..");

			// Returns null if the request failed, so a server error ends the run the same way as
			// having no further updates.
			String url = getNextUpdateFileURL(this._productID, this._versionExe, this._patchVersion, this._getOnlyProductionPatches);
			if (url != null)
			{
				// The response body is used as the URL only after double quotes and surrounding
				// whitespace are removed.
				url = url.Replace("\"", "");
				url = url.Trim();
				WriteToFile(String.Format("Result URL: {0}", url));
			}

			if (String.IsNullOrEmpty(url))
			{
				// end of process (no updates available anymore)
				WriteToFile(String.Format("Empty URL! {0} were downloaded", this._countUpdatesAvailable));

				// Send notification if process downloaded at least one archive
				if (this._notifyIcon != null && this._countUpdatesAvailable > 0)
				{
					_notifyIcon.BalloonTipTitle = String.Format(Updater.Properties.Resources.CcsExeUpdater, this._applicationName); ;
					_notifyIcon.BalloonTipText = Updater.Properties.Resources.NewUpdatesAvailable;
					_notifyIcon.ShowBalloonTip(5000);
				}

				this.Close();

				return;
			}

			try
			{
				// Only the synchronous setup can throw here; errors during the transfer itself
				// arrive later in evDownloadCompleted.
				this.downloadFileFromFTP(url);
			}
			catch (Exception e)
			{
				WriteToFile(String.Format("Exception thrown when downloading patch: {0}", e.Message));

				if (this._notifyIcon != null)
				{
					_notifyIcon.BalloonTipTitle = String.Format(Updater.Properties.Resources.CcsExeUpdater, this._applicationName); ;
					_notifyIcon.BalloonTipText = Updater.Properties.Resources.DownloadCanceled;
					_notifyIcon.ShowBalloonTip(5000);
				}
				this.Close();
			}
		}

		private void downloadFileFromFTP(String ftpURL)
		{
			Uri uri = new Uri(ftpURL);

			// Get install path / file / temp folder path
			String localPath = Main.getUpdatesDirectory();
			// The archive keeps the server's file name, which must contain the patch number for
			// the chain to continue.
			String remoteFileName = Path.GetFileName(uri.LocalPath);
			String tempPath = Path.Combine(localPath, "temp");
			String localFilePath = Path.Combine(localPath, remoteFileName);

			WebClient wc = new WebClient();

			WriteToFile(String.Format("Start downloading in [{0}]..", tempPath));

			// Create temp folder if doesn't exist
			if (!Directory.Exists(tempPath))
			{
				WriteToFile(String.Format("Creating temporary directory..", tempPath));
				Directory.CreateDirectory(tempPath);
			}

			// An archive already stored under its final name is not downloaded again;
			// _patchVersion jumps to its number and the next request starts at once.
			if (File.Exists(localFilePath))
			{
				UInt32 realPatchNumber = getPatchVersionFromFileName(remoteFileName);
				WriteToFile(String.Format("File [{0}] (patch: {1}) already exits in temporary directory..", localFilePath, realPatchNumber));

				if (realPatchNumber != 0)
				{
					// same file but already exits -> update this._patchVersion and continue
					this._patchVersion = realPatchNumber;
					this.launchProcess();
				}
			}
			else
			{
				// Downloading to a random name in the temp folder keeps a partial file from ever
				// appearing under the final archive name.
				this._currentTempFilePath = Path.Combine(tempPath, Path.GetRandomFileName());
				this._currentFileName = remoteFileName;

				WriteToFile(String.Format("Downloading with following filename : {0}", this._currentTempFilePath));

				// WebClient raises these events through the synchronization context of the calling
				// UI thread, so the handlers can update the controls directly.
				wc.DownloadFileCompleted += evDownloadCompleted;
				wc.DownloadProgressChanged += evDownloadProgressChanged;

				wc.DownloadFileAsync(uri, this._currentTempFilePath);

				lUpdateInformation.Content = String.Format(Updater.Properties.Resources.DownloadingPatch, this._currentFileName);
				lDownloadPercentage.Visibility = Visibility.Visible;
				lDownloadPercentage.Content = String.Format("{0}%", 0);
				pbDownload.Visibility = Visibility.Visible;
				pbDownload.Value = 0;
			}
		}

		/// <summary>
		/// The tray icon only becomes visible once the window has loaded.
		/// </summary>
		private void evWindowLoaded(object sender, RoutedEventArgs e)
		{
			if (_notifyIcon != null)
				_notifyIcon.Visible = true;
		}

		private void evDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			pbDownload.Value = e.ProgressPercentage;
			lDownloadPercentage.Content = String.Format("{0}%", e.ProgressPercentage); ;
		}

		private void evDownloadCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// On failure or cancellation the partial temp file is removed and the run stops
			// without a balloon.
			if (e.Error != null || e.Cancelled)
			{
				WriteToFile(String.Format("Download failed or canceled: {0}", (e.Error != null) ? e.Error.Message : "canceled"));
				File.Delete(this._currentTempFilePath);
				this.Close();
				return;
			}

			// now process the downloaded file, with the real filename (ccs_xxxxx_patchxxxx.zip)
			if (File.Exists(this._currentTempFilePath))
			{
				// move the downloaded archive to the "updates" folder

				string renamedFile = Path.Combine(Main.getUpdatesDirectory(), this._currentFileName);

				// The patch number is read from the server file name, e.g. "x_patch0042.zip" gives
				// 42; a name without one gives 0.
				UInt32 realPatchNumber = getPatchVersionFromFileName(this._currentFileName);

				WriteToFile(String.Format("Download done, file renamed [{0}] (patch: {1})", renamedFile, realPatchNumber));

				if (realPatchNumber != 0)
				{
					File.Move(this._currentTempFilePath, renamedFile);
					this._patchVersion = realPatchNumber;
					this._countUpdatesAvailable++;
				}
				else
				{
					File.Delete(this._currentTempFilePath);
					this.Close();
					return;
				}

				File.Delete(this._currentTempFilePath);
				this._currentTempFilePath = null;
				this._currentFileName = null;
			}
			else
			{
				WriteToFile(String.Format("Download done, but file [{0}] not found..", this._currentTempFilePath));
			}

			// Starts the next round, requesting the patch that follows the one just stored.
			this.launchProcess();
		}


		//
		//  Utility functions
		//

		private static bool isProgramAlreadyRunning()
		{
			// Processes are first matched by name, then by full executable path, so the same
			// program started from another folder does not count as a duplicate.
			Process currentProcess = Process.GetCurrentProcess();
			String currentProgramFilePath = currentProcess.MainModule.FileName;

			foreach (Process process in Process.GetProcessesByName(currentProcess.ProcessName))
			{
				if (process.Id != currentProcess.Id)
				{
					String processPath;
					try
					{
						processPath = process.MainModule.FileName;
					}
					catch (Exception)
					{
						// Processes whose main module cannot be read are skipped rather than
						// treated as matches.
						continue;
					}
					if (currentProgramFilePath == processPath)
					{
						return true;
					}
				}
			}

			return false;
		}

		private static String getUpdatesDirectory()
		{
			String valronixPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VALRONIX");
			String updatesPath = Path.Combine(valronixPath, "Updates");
			// Each working directory gets its own subfolder, named from a hash of that directory.
			String hashedFolderPath = Path.Combine(updatesPath, installDirectoryHash());
			String hashingFilePath = Path.Combine(hashedFolderPath, "info.txt");

			if (!Directory.Exists(valronixPath))
			{
				Directory.CreateDirectory(valronixPath);
			}
			if (!Directory.Exists(updatesPath))
			{
				Directory.CreateDirectory(updatesPath);
			}
			if (!Directory.Exists(hashedFolderPath))
			{
				Directory.CreateDirectory(hashedFolderPath);
			}
			if (!File.Exists(hashingFilePath))
			{
				// info.txt records which directory the folder name was derived from; it is written
				// only when it does not exist yet.
				File.WriteAllText(hashingFilePath, Environment.CurrentDirectory);
			}

			return hashedFolderPath;
		}

		// get hash of install folder
		private static String installDirectoryHash()
		{
			MD5 md5 = MD5.Create();

			// Hashes the UTF-16 bytes of the working directory; the 16-byte MD5 result becomes 32
			// uppercase hex characters.
			byte[] inputBytes = System.Text.Encoding.Unicode.GetBytes(Environment.CurrentDirectory);
			byte[] hash = md5.ComputeHash(inputBytes);

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
			{
				sb.Append(hash[i].ToString("X2"));
			}

			return sb.ToString();
		}

		private static UInt32 getPatchVersionFromFileName(string fileName)
		{
			// Only the first match counts, and its digit group is parsed as an unsigned number, so
			// leading zeros are dropped.
			Regex pattern = new Regex("patch([0-9]+).zip");
			MatchCollection matchCollection = pattern.Matches(fileName);

			if (matchCollection.Count == 0)
			{
				return 0;
			}

			String strPatchNumber = matchCollection[0].Groups[1].Value;
			return UInt32.Parse(strPatchNumber);
		}

		private String getNextUpdateFileURL(UInt32 productId, String version, UInt32 patchVersion, bool OnlyProductionPatches)
		{
			try
			{
				// status is 0 when only production patches are wanted and 1 otherwise.
				string HttpReq = String.Format("http://update.syvemex.example/getlatestpatch.php?pID={0}&num={1}&patchNumber={2}&status={3}", productId, version, patchVersion, (OnlyProductionPatches) ? 0 : 1);

				WebRequest request = WebRequest.Create(HttpReq);
				request.ContentType = "text/text";
				request.ContentLength = 0;

				WriteToFile(String.Format("Getting next patch with URL [{0}]", HttpReq));

				using (WebResponse webResponse = request.GetResponse())
				using (Stream str = webResponse.GetResponseStream())
				using (StreamReader sr = new StreamReader(str))
				{
					// The raw body is returned; launchProcess cleans it up before use.
					return sr.ReadToEnd();
				}
			}
			catch (Exception e)
			{
				WriteToFile(String.Format("Exception thrown when getting next URL : {0}", e.Message));
				return null;
			}
		}

		private void WriteToFile(String message)
		{
			// Relative path, so the log is appended in the current working directory.
			string defaultPath = "Updater.exe.txt";

			 string timestamp = String.Format("[{0}]", DateTime.Now.ToString("dd MMM yyyy hh:mm"));
			 File.AppendAllText(defaultPath, String.Format("{0} {1}\n", timestamp, message));
		}
	}
}

/*
 * Runs an interactive software update check as a chain of steps. It downloads a release list into
 * the local updates folder behind a progress dialog, parses it and compares its latest version
 * with the running one, then lets the user pick a file and folder in a selection form. It
 * downloads that file behind a second progress dialog and opens the folder. Each step returns
 * false to stop the chain, so CheckForUpdates returns true only after the second download dialog
 * closes with OK.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using minoTec.Utility;
namespace minoTec.Domain
{
	/// <summary>
	/// Software upgrades/updates checker
	/// </summary>
	internal class UpdatesChecker
	{
		/// <summary>
		/// Passed to each ShowDialog call here, so every dialog opens modal to this window.
		/// </summary>
		private IWin32Window _owner;		//owner window for message box, dialog...
		public UpdatesChecker(IWin32Window owner)
		{
			_owner = owner;
		}

		public bool CheckForUpdates()
		{
			string tempFile = string.Empty;
			//step 1: download software update info file
			if(!DownloadSoftwareUpdatesFile(out tempFile))
			{
				return false;
			}
			// Even after an OK dialog the file may be absent; stopping here keeps parsing from
			// starting without input.
			if(!File.Exists(tempFile))
			{
				return false;
			}
			//step 2: check if there is newer version
			SoftwareReleaseCollection updates = null;
			// A false result covers both a missing file and no newer release, and both show the
			// no-updates message with the current version.
			if(!CheckNewVersions(tempFile, out updates))
			{
				string currversion = UtilApp.GetCurrentVersionString();
				UtilMsgBox.ShowInfoMsg(string.Format(Properties.Resources.UpdatesChecker_NoUpdates, currversion));
				return false;
			}
			//step 3: prompt new version info to user for software download selection
			string downloadFolder;
			string downloadFile;
			// Cancelling the selection form ends the check with nothing downloaded.
			if(!PromptForDownload(updates, out downloadFolder, out downloadFile))
			{
				return false;
			}
			//step 4: download the new software
			if(!DownloadSoftware(downloadFolder, downloadFile))
			{
				return false;
			}
			//step 5: open the new software folder
			UtilProcess.OpenFileExplorer(downloadFolder);
			return true;
		}

		private bool DownloadSoftwareUpdatesFile(out string file)
		{
			Uri updateFileUrl = ConstructUpdateFileUrl();
			// Any earlier copy is deleted first, so the later File.Exists check reflects only this
			// download.
			file = Path.Combine(UtilPath.UpdatesPath, "SoftwareUpdates.xml");
			if(File.Exists(file))
			{
				File.Delete(file);
			}
			bool ret = false;
			using(UrlFileDownloader loader = new UrlFileDownloader(updateFileUrl, file))
			{
				string dlgTitle = Properties.Resources.UpdatesChecker_CheckUpdateTitle;
				string dlgStatus = Properties.Resources.UpdatesChecker_CheckUpdateStatus;
				using(ProgressDialog dlg = new ProgressDialog(dlgTitle, dlgStatus, loader))
				{
					// Only an OK result counts as success; any other dialog result leaves ret
					// false.
					if(dlg.ShowDialog(_owner) == DialogResult.OK)
					{
						ret = true;
					}
				}
            }
			return (ret);
		}

		private bool DownloadSoftware(string downloadFolder, string fileName)
		{
			Uri downloadFileUrl = ConstructDownloadFileUrl(fileName);
			string file = Path.Combine(downloadFolder, fileName);
			if(File.Exists(file))
			{
				File.Delete(file);
			}
			bool ret = false;
			//download the file
			using(UrlFileDownloader loader = new UrlFileDownloader(downloadFileUrl, file))
			{
				string dlgTitle = Properties.Resources.UpdatesChecker_DownloadTitle;
				// The status text is formatted with the chosen file name and the site root.
				string dlgStatus = string.Format(Properties.Resources.UpdatesChecker_DownloadStatus, fileName, "https://www.vendor.example");
				using(ProgressDialog dlg = new ProgressDialog(dlgTitle, dlgStatus, loader))
				{
					if(dlg.ShowDialog(_owner) == DialogResult.OK)
					{
						ret = true;
					}
				}
			}
			return (ret);		
		}

		private bool CheckNewVersions(string softwareUpdatesInfoFile, out SoftwareReleaseCollection updates)
		{
			updates = null;
			bool ret = false;
			//If there is new version, its build/release time will not be earlier that current version release time
			if(!File.Exists(softwareUpdatesInfoFile))
			{
				return false;
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(softwareUpdatesInfoFile);
			updates = SoftwareUpdatesPersister.ReadXml(xmlDoc);
			Version latestVersion = updates.GetLatestVersion();
			Version currVersion = UtilApp.GetCurentVersionObject();
			// Only a positive comparison result counts as newer, so an equal latest version
			// reports no update.
			if(VersionComparer.CompareVersions(latestVersion, currVersion) > 0)
			{
				ret = true;
			}
			return (ret);
		}

		private bool PromptForDownload(SoftwareReleaseCollection updates, out string downloadFolder, out string downloadFile)
		{
			// The updates folder is the form's starting folder and remains the out value if the
			// user cancels.
			downloadFolder = UtilPath.UpdatesPath;
			downloadFile = string.Empty;
			if(updates == null)
			{
				return false;
			}
			bool ret = false;
			using(FormSoftwareUpdates dlg = new FormSoftwareUpdates(updates, downloadFolder))
			{
				if(dlg.ShowDialog(_owner) == DialogResult.OK)
				{
					downloadFolder = dlg.DownloadFolder;
					downloadFile = dlg.DownloadFile;
					ret = true;
				}
			}
			return (ret);
		}


		/// <summary>
		/// update info file is supposed to be located on software site root folder:
		/// https://www.vendor.example/SoftwareUpdates.xml
		/// </summary>
		/// <returns></returns>
		private Uri ConstructUpdateFileUrl()
		{
			return UtilURL.CombineURL("https://www.vendor.example", "SoftwareUpdates.xml");
		}

		private Uri ConstructDownloadFileUrl(string fileName)
		{
			// The download address is the site root joined with the file name chosen in the
			// selection form.
			return UtilURL.CombineURL("https://www.vendor.example/", fileName);
		}
	}
}

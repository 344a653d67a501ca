/*
 * Wraps three WinForms dialogs that the caller supplies once through Init and that every Choose
 * method reuses. Each call first reconfigures the shared dialog (filters through UtilDialog, a
 * starting file name, overwrite handling) and then shows it modally. Every chooser returns the
 * picked path, or an empty string when the user cancels. ChooseOpenImage and the out-parameter
 * ChooseOpenPngFile also load the chosen file's bytes through UtilFile. Image filters come from
 * ConstructSupportedFileFormats, which drops Ipdx from the fixed type list unless the caller opts
 * in. Because the dialogs are shared, any setting a call does not reset carries over from the
 * previous call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;


namespace minoTec.Domain
{
	/// <summary>
	/// This service will display .NET filedialogs. 
	/// </summary>
	internal class SysService : IFileService
	{
		#region Private fields.
		
		/// <summary>
		/// These shared dialog instances stay null until Init runs, so Init must be called before
		/// any Choose method or CurrentSaveFolder is used.
		/// </summary>
		private OpenFileDialog		_openFileDialog;
		private SaveFileDialog		_saveFileDialog;
		private FolderBrowserDialog	_folderBrowserDialog;
		
		/// <summary>
		/// This order is the order passed to the filter setup. For example,
		/// ConstructSupportedFileFormats(false) gives Jpeg, Bmp, Png, Gif, and true gives those
		/// four plus Ipdx.
		/// </summary>
		private ImageType[] _imageTypes = new ImageType[] 
		{ 
			ImageType.Jpeg, 
			ImageType.Bmp, 
			ImageType.Png, 
			ImageType.Gif, 
			ImageType.Ipdx					// ImageType.Ipdx not supported unless parameter on method is set. 
		};		
		
		/// <summary>
		/// These are the only formats ChooseOpenPngFile offers, and Ipdx is never among them
		/// whatever flag a caller passes elsewhere.
		/// </summary>
		private ImageType[] _transparentImageTypes = new ImageType[] 
		{ 
			ImageType.Png,
			ImageType.Gif, 
			
		};
		
		#endregion		
		#region Public Methods.   
		
		/// <summary>
		/// Keeps references to the caller's dialogs, and later calls change their filters, file
		/// names and FileOk handlers in place.
		/// </summary>
		public void Init(OpenFileDialog openFileDialog, SaveFileDialog saveFileDialog, FolderBrowserDialog folderBrowserDialog)
		{
			_openFileDialog = openFileDialog;
			_saveFileDialog = saveFileDialog;
			_folderBrowserDialog = folderBrowserDialog;
		}
		
		/// <summary>
		/// Reads and returns the last save folder from the save file dialog. 
		/// </summary>
		public String CurrentSaveFolder
		{
			// Reads and writes straight through to the shared save dialog. A value set here
			// becomes the start folder of the next save dialog, and it is the folder that
			// ChooseSaveImageFile(String) combines with the given name.
			get { return _saveFileDialog.InitialDirectory; }
			set {_saveFileDialog.InitialDirectory = value; }
		}		
		#endregion       
		#region Choose implementations.   
		public String ChooseOpenTextFile()
		{
			String fileName = String.Empty;

			UtilDialog.InitTextFileOpenDialog(_openFileDialog);

			// If the user presses OK on a file that no longer exists, the result is still an empty
			// string, the same as Cancel.
			if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (File.Exists(_openFileDialog.FileName))
				{
					fileName = _openFileDialog.FileName;
				}
			}

			return fileName;
		}

		public String ChooseOpenImageFile(Boolean allowIPDXFile = false)
		{
			String fileName = String.Empty;
			
			ImageType[] supportedFileFormats = ConstructSupportedFileFormats(allowIPDXFile);
			
			UtilDialog.InitImageFileOpenDialog(_openFileDialog, supportedFileFormats);
		
			// This runs after the filter setup, so a name picked in an earlier call does not show
			// up prefilled in the shared dialog.
			_openFileDialog.FileName = String.Empty;  // reset when dialog is reopened.

			if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (File.Exists(_openFileDialog.FileName))
				{
					fileName = _openFileDialog.FileName;
				}
			}

			return fileName;
		}

		public Boolean ChooseOpenImage(out String strFile, out Byte[] data, Boolean allowIPDXFile = false)
		{
			Boolean result = false;

			strFile = String.Empty;
			data = null;

			strFile = ChooseOpenImageFile(allowIPDXFile);

			// Length is checked rather than null because ChooseOpenImageFile returns String.Empty
			// when nothing is chosen. On that path result stays false and data stays null.
			if (strFile.Length > 0)
			{
				data = UtilFile.LoadBinaryDataFromFile(strFile);
				result = true;
			}

			return result;
		}

		public String ChooseOpenPngFile()
		{
			String fileName = String.Empty;

			// Offers only Png and Gif. Unlike ChooseOpenImageFile, FileName is left as the shared
			// dialog last had it.
			UtilDialog.InitImageFileOpenDialog(_openFileDialog, _transparentImageTypes);

			if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (File.Exists(_openFileDialog.FileName))
				{
					fileName = _openFileDialog.FileName;
				}
			}

			return fileName;
		}

		public void ChooseOpenPngFile(out String strFile, out Byte[] data)
		{
			strFile = String.Empty;
			data = null;

			strFile = ChooseOpenPngFile();

			// The wait cursor is set even after a cancel. The finally block restores the default
			// cursor even if loading throws, and data stays null when strFile is empty.
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				if (strFile.Length > 0)
				{
					data = UtilFile.LoadBinaryDataFromFile(strFile);
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		public String ChooseSaveImageFile(Boolean allowIPDXFile = false)
		{
			String fileName = String.Empty;
			
			ImageType[] supportedFileFormats = ConstructSupportedFileFormats(allowIPDXFile);

			UtilDialog.InitImageFileSaveDialog(_saveFileDialog, supportedFileFormats);

			if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// There is no File.Exists check here, since a save target may not exist yet.
				fileName = _saveFileDialog.FileName;
			}

			return fileName;
		}
		
		public String ChooseSaveImageFile(String strImageFileName, Boolean allowIPDXFile = false)
		{
			String fileName = String.Empty;
			
			// With a null or empty name, neither the filters nor FileName are set here, so the
			// dialog opens with whatever the last call left in it.
			if (!String.IsNullOrEmpty(strImageFileName))
			{
				// Display the save as dialog
				ImageType imageType = UtilAppImage.GetImageType(strImageFileName);
				ImageType[] supportedFileFormats = ConstructSupportedFileFormats(allowIPDXFile);
				
				UtilDialog.InitImageFileSaveDialog(_saveFileDialog, supportedFileFormats, imageType);
				
				// Path.Combine places the name under the current start folder, so folder Pics and
				// name a.png give Pics\a.png. A rooted name replaces the folder entirely.
				String currentImagefile = Path.Combine(_saveFileDialog.InitialDirectory, strImageFileName);
				_saveFileDialog.FileName = currentImagefile;
			}
			
			if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				fileName = _saveFileDialog.FileName;
			}

			return fileName;
		}
		
		public String ChooseSaveAsImageFile(String currentImagefile, IFileOverwritePrompter customOverwritePrompter = null, Boolean allowIPDXFile = false)
		{
			String fileName = String.Empty;

			// Display the save as dialog
			ImageType imageType = UtilAppImage.GetImageType(currentImagefile);
			ImageType[] supportedFileFormats = ConstructSupportedFileFormats(allowIPDXFile);
			
			UtilDialog.InitImageFileSaveDialog(_saveFileDialog, supportedFileFormats, imageType);
			_saveFileDialog.FileName = currentImagefile;

			// Saved so the finally block can restore it. Otherwise the shared dialog would keep
			// the built-in prompt switched off for every later save.
			Boolean originalOverwritePrompt = _saveFileDialog.OverwritePrompt;
			
			if (customOverwritePrompter != null)
			{
				// The built-in prompt is switched off so that only the custom prompter's FileOk
				// handler decides about overwriting.
				_saveFileDialog.OverwritePrompt = false;
				_saveFileDialog.FileOk += customOverwritePrompter.OnDialogOK;
			}
			
			try
			{
				if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					fileName = _saveFileDialog.FileName;
					
					// Setting the file type in the save dialog is not supported. When we detect a blank extension, we will assign JPG for the odd editing case.
					if (UtilAppImage.GetImageType(fileName) == ImageType.Unknown)
					{
						// For example, a typed name photo with no recognised image extension is
						// returned as photo.jpg.
						fileName = fileName + ".jpg";
					}
				}
			}
			finally
			{
				// Unhooking is needed because the dialog is reused. A handler left attached would
				// run on the next unrelated save, and a second subscription would make it run
				// twice.
				if (customOverwritePrompter != null)
				{
					_saveFileDialog.OverwritePrompt = originalOverwritePrompt;
					_saveFileDialog.FileOk -= customOverwritePrompter.OnDialogOK;
				}
			}

			return fileName;
		}

		public String ChooseSaveAppSettingsFile(String initialFile)
		{
			String fileName = String.Empty;
			
			String defaultExtension = ".ipdsettings";
			String filter = Resources.SysService_SettingsFiles;

			UtilDialog.InitFileSaveDialog(_saveFileDialog, defaultExtension, filter, true);
			// FileName is set after the init helper so the caller's proposed name is what the
			// dialog shows.
			_saveFileDialog.FileName = initialFile;
			
			if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				fileName = _saveFileDialog.FileName;
			}

			return fileName;
		}

		public String ChooseOpenAppSettingsFile()
		{
			String fileName = String.Empty;

			String defaultExtension = ".ipdsettings";
			String filter = Resources.SysService_SettingsFiles;

			// Unlike ChooseOpenTextFile, the chosen name is returned here without a File.Exists
			// check.
			UtilDialog.InitFileOpenDialog(_openFileDialog, defaultExtension, filter, false);

			if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				fileName = _openFileDialog.FileName;
			}

			return fileName;
		}

		public String ChooseSaveColorsFile(String initialFile)
		{
			String fileName = String.Empty;
			
			String defaultExtension = ".ipdcolors";
			String filter = Resources.SysService_ColorsFiles;

			UtilDialog.InitFileSaveDialog(_saveFileDialog, defaultExtension, filter, true);
			// Follows the same flow as ChooseSaveAppSettingsFile, differing only in the default
			// extension and the filter resource.
			_saveFileDialog.FileName = initialFile;
			
			if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				fileName = _saveFileDialog.FileName;
			}

			return fileName;
		}

		public String ChooseOpenColorsFile()
		{
			String fileName = String.Empty;

			String defaultExtension = ".ipdcolors";
			String filter = Resources.SysService_ColorsFiles;
			
			UtilDialog.InitFileOpenDialog(_openFileDialog, defaultExtension, filter, false);

			if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				fileName = _openFileDialog.FileName;
			}

			return fileName;
		}

		public String ChooseFolder(String description, String defaultFolder)
		{
			String folderName = String.Empty;

			_folderBrowserDialog.Description = description;
		
			// A null, empty or blank default leaves SelectedPath as an earlier call set it.
			if (!String.IsNullOrWhiteSpace(defaultFolder))
			{
				_folderBrowserDialog.SelectedPath = defaultFolder;
			}
		
			if (_folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				folderName = _folderBrowserDialog.SelectedPath;
			}

			return folderName;
		}
		
		/// <summary>
		/// Filters the fixed _imageTypes list, so its order is kept. Ipdx passes only when
		/// supportIPDXFile is true.
		/// </summary>
		private ImageType[] ConstructSupportedFileFormats(Boolean supportIPDXFile = false)
		{
			List<ImageType> supportedFileFormats = new List<ImageType>();
		
			foreach (ImageType imageType in _imageTypes)
			{
				if (imageType != ImageType.Ipdx)
				{
					supportedFileFormats.Add(imageType);
				}
				else
				{
					if (supportIPDXFile)
					{
						supportedFileFormats.Add(imageType);
					}
				}
			}
			
			return supportedFileFormats.ToArray();
		}

		#endregion
	}
}

using System;
using System.IO;
using minoTec.Utility;
using VW = minoTec.Interface;

namespace minoTec.Domain
{
  /// <summary>
  /// This class manages the current image(s) project.
  /// Editing one image at one time.
  /// </summary>
  internal class ImageProjectManager : VW.IImageProjectManager
  {
    /// <summary>
    /// Path and size of the open file; the path is empty when there is no project.
    /// </summary>
    private FileDesc _fileDesc;

    private bool _hasProject;
    private bool _isNew;
    private bool _isBlankImage;

    private string _exportImageFolder;

    private VW.CommonExportImageSettings _commonExportSettings;

    private VW.VisibilitySettings _visibilitySettings;

    private VW.IPDXFileInfo _ipdxInfo;
    private bool _isIPDXFile;

    public string ImageName
    {
      // Throws when the path holds characters that are not valid in a path.
      get { return Path.GetFileNameWithoutExtension(_fileDesc.Path); }
    }

    public string FilePath
    {
      get { return _fileDesc.Path; }
    }

    public long FileSize
    {
      get { return _fileDesc.Size; }
    }

    public bool HasProject
    {
      get { return _hasProject; }
    }

    public bool IsNewFile
    {
      get { return _isNew; }
    }

    public bool IsBlankImage
    {
      get { return _isBlankImage; }
      set { _isBlankImage = value; }
    }

    public bool IsIPDXFile
    {
      get { return _isIPDXFile; }
    }

    public VW.IPDXFileInfo IPDXFileInfo
    {
      get { return _ipdxInfo; }
    }

    /// <summary>
    /// Export image folder.
    /// If it is not assigned, return the image file's folder (if image file is valid);
    /// otherwise, return MyPictures folder.
    /// </summary>
    public string ActualExportImageFolder
    {
      get
      {
        // The folder is worked out lazily and cached. Setting an empty value makes the next read
        // work it out again.
        CheckExportFolder();
        return _exportImageFolder;
      }
      set
      {
        _exportImageFolder = value;
      }
    }

    /// <summary>
    /// Get or set the visibility settings of the current image (if it is).
    /// </summary>
    public VW.VisibilitySettings VisibilitySettings
    {
      get { return _visibilitySettings; }
      set { _visibilitySettings = value; }
    }

    /// <summary>
    /// Reads and writes go through the current settings object, which is replaced when
    /// VisibilitySettings is set.
    /// </summary>
    public bool IsImageVisible
    {
      get { return _visibilitySettings.ImageVisible; }
      set { _visibilitySettings.ImageVisible = value; }
    }

    public bool IsShapesDataVisible
    {
      get { return _visibilitySettings.ShapesVisible; }
      set { _visibilitySettings.ShapesVisible = value; }
    }

    public ImageProjectManager(VW.CommonExportImageSettings commonExportSettings)
    {
      _hasProject = false;
      _isNew = false;
      _isBlankImage = false;
      _fileDesc = new FileDesc();
      _exportImageFolder = string.Empty;
      _commonExportSettings = commonExportSettings;
      _visibilitySettings = new VW.VisibilitySettings();

      _isIPDXFile = false;
      _ipdxInfo = new VW.IPDXFileInfo();

      // Subscribe event for change new image default folder
      var mc = SystemEnv.GetInstance().MessageCenter;
      // This subscribes a handler on the shared message center; no code here removes it.
      mc.SubscribeEvent(VW.SysEventType.NewFileDefaultFolderChanged, OnNewFileDefaultFolderChanged);
    }

    /// <summary>
    /// Set project with new image.
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="isBlankImage">If True, image color is transparent, as blank image; otherwise, as normal image.</param>
    /// <param name="imageBackColor"></param>
    public void SetNewImageFile(int width, int height, bool isBlankImage = false, VW.SimpleColor imageBackColor = null)
    {
      string fileName = NewImageFileNameCreator.GenerateNewFileName();
      // SetImageFile clears the blank flag and the IPDX info, so the blank state and size must be
      // set after it.
      SetImageFile(fileName, true, false);
      _isBlankImage = isBlankImage;

      if (isBlankImage)
      {
        _ipdxInfo.HasImageFile = false;
        // imageBackColor defaults to null; how CopyFrom handles null decides whether a blank image
        // needs a colour.
        _ipdxInfo.ImageBackgroundColor.CopyFrom(imageBackColor);
      }

      // Width and height are stored even for a normal new image, after SetImageFile has cleared
      // the info.
      _ipdxInfo.ImageWidth = width;
      _ipdxInfo.ImageHeight = height;
    }

    /// <summary>
    /// Set project with new image with the input file;
    /// </summary>
    /// <param name="fileName"></param>
    public void SetNewImageFile(string fileName)
    {
      string fullPath = NewImageFileNameCreator.GenerateFullPathForNewFile(fileName);
      _isBlankImage = false;
      SetImageFile(fullPath, true, false);

      _isIPDXFile = false;
      _ipdxInfo.Clear();
    }

    /// <summary>
    /// Set project with existing image file.
    /// </summary>
    /// <param name="file">The image file path.</param>
    /// <param name="isNew">Indicates whether it is a new file. The default value is false.</param>
    /// <param name="updateNewFileFolder">Indicates whether to update the new file default folder.
    /// The default value is false, which means do not update it.</param>
    /// <param name="ipdxFileInfo">The IPDX file informaton.</param>
    public void SetImageFile(string file, bool isNew = false, bool updateNewFileFolder = false, VW.IPDXFileInfo ipdxFileInfo = null)
    {
      UpdateFileInfo(file);

      _hasProject = true;
      _isNew = isNew;
      // Reset on every call; SetNewImageFile sets it again afterwards when it is needed.
      _isBlankImage = false;

      if (updateNewFileFolder)
      {
        NewImageFileNameCreator.UpdateCurrentNewFileFolder(file);
      }

      if (ipdxFileInfo == null)
      {
        _isIPDXFile = false;
        _ipdxInfo.Clear();
      }
      else
      {
        _isIPDXFile = true;
        // The info is copied into the existing object, so later changes to the argument are not
        // seen here.
        _ipdxInfo.CopyFrom(ipdxFileInfo);
      }
    }

    public void Clear()
    {
      _fileDesc.Path = "";
      _fileDesc.Size = 0;
      // Clearing the cached folder makes the next export read work it out again from the settings.
      _exportImageFolder = "";
      _hasProject = false;
      _isNew = false;
      _isBlankImage = false;
      _visibilitySettings.Reset();

      _isIPDXFile = false;
      _ipdxInfo.Clear();
    }

    /// <summary>
    /// If image is invisible, show alert messagebox.
    /// </summary>
    /// <returns></returns>
    public bool CheckImageVisible()
    {
      bool isVisible = IsImageVisible;
      if (!isVisible)
      {
        UtilMsgBox.ShowWarningMsg(Properties.Resources.ImageProjectManager_WarnImageInvisible);
      }

      return isVisible;
    }

    /// <summary>
    /// Update file info.
    /// </summary>
    /// <param name="file">Full path of image file</param>
    private void UpdateFileInfo(string file)
    {
      long size = 0;

      _fileDesc.Path = file;

      // When the size cannot be read, the error is shown and the size stays 0 instead of throwing.
      try
      {
        if (!string.IsNullOrEmpty(file))
        {
          size = UtilFile.GetFileSize(file);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }

      // Assign
      _fileDesc.Size = size;
    }

    /// <summary>
    /// Determine export folder if necessary.
    /// </summary>
    private void CheckExportFolder()
    {
      // An explicit or already worked-out folder wins. Next come the common export folder, then
      // the image file's folder, then My Pictures.
      if (!string.IsNullOrEmpty(_exportImageFolder))
      {
        return;
      }

      if (string.IsNullOrEmpty(_commonExportSettings.ExportFolder))
      {
        // A new image's bare name ("Image4.ipdx") has no folder either.
        if (string.IsNullOrEmpty(_fileDesc.Path) || string.IsNullOrEmpty(Path.GetDirectoryName(_fileDesc.Path)))
        {
          _exportImageFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        }
        else
        {
          // Caches the image's folder; it does not follow a later SetImageFile until Clear or an
          // empty assignment.
          _exportImageFolder = Path.GetDirectoryName(_fileDesc.Path);
        }
      }
      else
      {
        _exportImageFolder = _commonExportSettings.ExportFolder;
      }
    }

    /// <summary>
    /// Toggle image visibility. Visible -> Invisible; Invisible -> Visible.
    /// </summary>
    public void ToggleImageVisibility()
    {
      _visibilitySettings.ImageVisible = !_visibilitySettings.ImageVisible;
    }

    /// <summary>
    /// Toggle shape drawings visibility. Visible -> Invisible; Invisible -> Visible.
    /// </summary>
    public void ToggleShapesDataVisibility()
    {
      _visibilitySettings.ShapesVisible = !_visibilitySettings.ShapesVisible;
    }

    public string GetFullPathForImageExport(string strFile)
    {
      CheckExportFolder();
      return Path.Combine(_exportImageFolder, strFile);
    }

    private void OnNewFileDefaultFolderChanged(object sender, EventArgs e)
    {
      // Errors from the handler are shown and not passed on, so they do not break the event
      // publisher.
      try
      {
        NewImageFileNameCreator.CheckNewImageDefaultFolderChange();
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }
  }
}

/*
 * Turns image edit requests into commands on the command manager, each bound to the picture box.
 * Flip and auto-size start from a copy of the document's current settings, change the copy and
 * hand it to the command, so the document's own settings object is not changed here. Rotation
 * either adds a delta to the document's current angle or takes an absolute angle from a modal
 * dialog.
 */
using System.Windows.Forms;
using minoTec.Editor;
using minoTec.Utility;

using VW = minoTec.Interface;

namespace minoTec.Domain
{
  internal class ImageOperationController
  {
    private VW.IPicDocument _picDoc;

    private VW.IPicBox _picBox;

    private CommandManager _commandManager;

    private IWin32Window _owner;

    public ImageOperationController(VW.IPicBox picBox, VW.IPicDocument picDoc,
      VW.ICommandManager commandManager, IWin32Window owner)
    {
      _picBox = picBox;
      _picDoc = picDoc;

      // The command methods used below are on the concrete CommandManager; `as` gives null for any
      // other ICommandManager implementation.
      _commandManager = commandManager as CommandManager;

      _owner = owner;
    }

    /// <summary>
    /// Flip the image vertically.
    /// </summary>
    public bool VerticalFlipImage()
    {
      VW.FlipSettings data = new VW.FlipSettings();
      // Only the vertical flag is toggled on the copy, so horizontal=true, vertical=false becomes
      // horizontal=true, vertical=true.
      data.CopyFrom(_picDoc.ImageSettings.ImageFlip);
      data.VerticalFlip = !data.VerticalFlip;

      _commandManager.AddCommandFlipImage(_picBox, data);

      return true;
    }

    /// <summary>
    /// Flip the image horizontally.
    /// </summary>
    public bool HorizontalFlipImage()
    {
      VW.FlipSettings data = new VW.FlipSettings();
      // Same as the vertical flip, but only the horizontal flag is toggled on the copy.
      data.CopyFrom(_picDoc.ImageSettings.ImageFlip);
      data.HorizontalFlip = !data.HorizontalFlip;

      _commandManager.AddCommandFlipImage(_picBox, data);

      return true;
    }

    /// <summary>
    /// No more flip.
    /// </summary>
    public bool SetImageToNoFlip()
    {
      VW.FlipSettings data = new VW.FlipSettings();
      data.HorizontalFlip = false;
      data.VerticalFlip = false;

      // Returns false and records no command when the image is already unflipped.
      if (data.Equals(_picDoc.ImageSettings.ImageFlip))
      {
        return false;
      }
      else
      {
        _commandManager.AddCommandFlipImage(_picBox, data);
        return true;
      }
    }

    /// <summary>
    /// Change canvas (include resize canvas, crop canvas, etc).
    /// </summary>
    /// <param name="data"></param>
    public void SetCanvas(VW.CanvasSettings data)
    {
      _commandManager.AddCommandChangeCanvas(_picBox, data);
    }

    /// <summary>
    /// Auto size canvas.
    /// </summary>
    public void AutoSizeCanvas()
    {
      VW.CanvasSettings canvasData = new VW.CanvasSettings();
      canvasData.CopyFrom(_picDoc.ImageSettings.CanvasSettings);

      // AutoSizeCanvas changes the copied canvas settings in place; that copy is then what the
      // command carries.
      CanvasHelper.AutoSizeCanvas(_picBox, _picDoc, canvasData);
      _commandManager.AddCommandChangeCanvas(_picBox, canvasData);
    }

    /// <summary>
    /// Convert image to grayscale image.
    /// </summary>
    public void MakeGrayscaleImage()
    {
      _commandManager.AddCommandMakeGrayscaleImage(_picBox);
    }

    /// <summary>
    /// Convert image to sepia image.
    /// </summary>
    public void MakeSepiaImage()
    {
      _commandManager.AddCommandMakeSepiaImage(_picBox);
    }

    /// <summary>
    /// Convert image to inverted image.
    /// </summary>
    public void InvertImageColors()
    {
      _commandManager.AddCommandInvertImageColors(_picBox);
    }

    public void RotateImageFromCurrent(double rotationDelta)
    {
      // The delta is added to the current angle before normalizing: a current 350 with delta 30
      // gives 380 as input to NormalizeRotation.
      double rotation = rotationDelta + _picDoc.ImageSettings.Rotation;
      rotation = UtilValue.NormalizeRotation(rotation);

      _commandManager.AddCommandSetImageRotation(_picBox, rotation);
    }

    /// <summary>
    /// Returns true only when the dialog is confirmed with a change; the dialog angle is absolute,
    /// so it replaces the current rotation rather than adding to it.
    /// </summary>
    public bool RotateImageByArbitraryAngle()
    {
      bool isRotated = false;

      double rotation = 0;
      if (InputRotation(out rotation))
      {
        SetImageRotation(rotation);
        isRotated = true;
      }

      return isRotated;
    }

    public void SetImageNoRotation()
    {
      _commandManager.AddCommandSetImageNoRotation(_picBox);
    }

    public void SetImageRotation(double rotation)
    {
      _commandManager.AddCommandSetImageRotation(_picBox, rotation);
    }

    /// <summary>
    /// Set brightness and contrast levels.
    /// </summary>
    public void SetBrightnessContrast(VW.BrightnessContrastAdjustment data)
    {
      _commandManager.AddCommandChangeBrightnessContrast(_picBox, data);
    }

    /// <summary>
    /// Set hue saturation levels to adjust image.
    /// </summary>
    public void SetHueSaturation(VW.HueSaturationAdjustment data)
    {
      _commandManager.AddCommandChangeHueSaturation(_picBox, data);
    }

    public void ApplyEmboss(VW.EmbossSettings data)
    {
      _commandManager.AddCommandApplyImageEmboss(_picBox, data);
    }

    public void SetColorReplacement(VW.ColorReplacementSettings data)
    {
      _commandManager.AddCommandReplaceImageColors(_picBox, data);
    }

    private bool InputRotation(out double rotation)
    {
      // Stays 0 and the method returns false on cancel, or when the dialog reports no change.
      rotation = 0;

      bool isChecked = false;
      using (FormRotateImage frm = new FormRotateImage(_picBox))
      {
        // The document settings must be an ImageDisplaySettings; otherwise this cast throws
        // InvalidCastException.
        frm.Init((ImageDisplaySettings)_picDoc.ImageSettings);

        // The dialog is parented to the owner when one was given; otherwise the parameterless
        // ShowDialog is used.
        if ((_owner == null) ? (frm.ShowDialog() == DialogResult.OK) : (frm.ShowDialog(_owner) == DialogResult.OK))
        {
          if (frm.HasChange)
          {
            rotation = frm.Rotation;
            isChecked = true;
          }
        }
      }

      return isChecked;
    }
  }
}

/*
 * Connects four settings panels, for font, line, fill and text, with the edit controller. When the
 * edited object changes, settings read from the selected shapes go into the shape property
 * settings controller and then into the panels that apply. A committed panel change is stored in
 * the current settings and sent to the editor with the original settings, after which the
 * originals are re-read from the shapes. A transient change is sent for preview only, and an
 * undone one restores the originals. Init must supply the edit controller before the panels'
 * events can reach it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Controls;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Domain
{
	class PropertyController
	{
		private IEditController _edtController;

		private List<SettingsControl> _vSettingsControl;

		private FontSettingsControl _fontSettingsControl;
		private LineSettingsControl _lineSettingsControl;
		private FillSettingsControl _fillSettingsControl;
		private TextSettingsControl _textSettingsControl;

		private ShapePropertySettingsController _propertySettingsController;

		private FillSettings _settingsFill;
		private OutlineSettings _settingsOutline;
		private FontSettings _settingsFont;
		private BlockText _settingsText;

		/// <summary>
		/// True only when group rendering is available for the selection and its type is set to
		/// Yes; transient previews pass this flag to the editor.
		/// </summary>
		private bool IsGroupRendering
		{
			get
			{
				return this._propertySettingsController.IsGroupRenderingAvailable
					&& this._propertySettingsController.GroupRenderingType == GroupRenderingType.Yes;
			}
		}
		
		public PropertyController(IFileService fileService, FontSettingsControl fontSettingsControl, LineSettingsControl lineSettingsControl, FillSettingsControl fillSettingsControl, TextSettingsControl textSettingsControl)
		{
			_vSettingsControl = new List<SettingsControl>();
			_vSettingsControl.Add(fontSettingsControl);
			_vSettingsControl.Add(lineSettingsControl);
			_vSettingsControl.Add(fillSettingsControl);
			_vSettingsControl.Add(textSettingsControl);
			
			// All four panels share the same three handlers, which tell them apart by comparing
			// the sender with the stored panel references.
			foreach (var v in _vSettingsControl)
			{
				v.DataChanged += new EventHandler(this.OnDataChanged);
				v.TransientDataChanged += new EventHandler(this.OnTransientDataChanged);
				v.DataUnchanged += new EventHandler(this.OnDataUnchanged);
			}

			this._fontSettingsControl = fontSettingsControl;
			this._lineSettingsControl = lineSettingsControl;
			this._fillSettingsControl = fillSettingsControl;
			this._textSettingsControl = textSettingsControl;

			// Only the fill panel is given the file service.
			_fillSettingsControl.Init(fileService);

			// These objects are reused: each committed change overwrites the same instance from
			// its panel before it goes into the current settings.
			_settingsFill = new FillSettings();
			_settingsOutline = new OutlineSettings();
			_settingsFont = new FontSettings();
			_settingsText = new BlockText();
			_propertySettingsController = new ShapePropertySettingsController();
		}

		public void Init(IEditController edtController)
		{
			this._edtController = edtController;

			// A null controller is accepted; the current-shape helpers then return null and no
			// selection events arrive.
			if (edtController != null)
			{
				edtController.CurrentEditObjectChanged += new CurrentEditObjectChangedEventHandler(OnCurrentEditObjectChanged);
			}
		}

		public void UpdateControlStatus()
		{
			// Each panel is enabled by its flag in the current shape's supported settings, and
			// every disabled panel is then cleared. Example: a shape supporting Outline and Fill
			// leaves the font and text panels disabled and empty.
			ShapeSettingsType supportedSettingType = ShapeTypeInfo.GetSupportedSettings(this.GetCurrentShape());

			_fontSettingsControl.Enabled = ((supportedSettingType & ShapeSettingsType.Font) == ShapeSettingsType.Font);
			_lineSettingsControl.Enabled = ((supportedSettingType & ShapeSettingsType.Outline) == ShapeSettingsType.Outline);
			_fillSettingsControl.Enabled = ((supportedSettingType & ShapeSettingsType.Fill) == ShapeSettingsType.Fill);
			_textSettingsControl.Enabled = ((supportedSettingType & ShapeSettingsType.Text) == ShapeSettingsType.Text);

			foreach (var v in this._vSettingsControl)
			{
				if (v.Enabled == false)
				{
					v.Clear();
				}
			}
		}

		public void OnCurrentEditObjectChanged(Object sender, CurrentEditObjectChangedEventArgs e)
		{
			try
			{
				// clear properties.
				this.ClearProperties();

				// The stored settings were cleared first, so a selection with no shapes keeps
				// nothing from the previous one, while the panels keep their displayed values.
				var shapes = e.Shapes;
				if (shapes != null)
				{
					var settingsPerShape = ShapeSettingsHelper.GetSettingsForShapes(shapes);
					var unionSettings = ShapeSettingsHelper.GetUnionSettingsForShapes(shapes);
					var groupSettings = ShapeSettingsHelper.GetGroupSettings(shapes);
					var groupShapeSettings = ShapeSettingsHelper.GetBasicSettingsForGroupShapes(shapes);

					// The group settings are marked as group level before all four sets go to the
					// settings controller together.
					groupSettings.IsGroupLevel = true;
					_propertySettingsController.SetData(unionSettings, settingsPerShape, groupSettings, groupShapeSettings);

					ShapeSettingsType supportedSettingType = ShapeTypeInfo.GetSupportedSettings(shapes);

					// Supported settings come from the whole selection, and only the flagged
					// categories receive data and start input.
					this.UpdateUI(supportedSettingType, this._propertySettingsController.CurrentSettings);
				}
			}
			catch (Exception exception)
			{
				LogHelper.ShowError(exception);
			}
		}

		private void OnDataChanged(Object sender, EventArgs e)
		{
			try
			{
				// A fresh bucket receives only the category of the panel that raised the event,
				// tagged with that panel's last changed property; any other sender returns before
				// the editor is called.
				SettingBucket settings = new SettingBucket();

				ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.None;

				// line settings
				if (sender == _lineSettingsControl)
				{
					specifiedProperty = _lineSettingsControl.LastChangedProperty;
					this.GetOutlineSettingsFromUI();
					this.AddSettingsTo((int)DataSettingType.Outline, _propertySettingsController.CurrentSettings, settings, specifiedProperty);
				}
				else if (sender == _fillSettingsControl)
				{// fill settings
					specifiedProperty = _fillSettingsControl.LastChangedProperty;
					this.GetFillSettingsFromUI();
					this.AddSettingsTo((int)DataSettingType.Fill, _propertySettingsController.CurrentSettings, settings, specifiedProperty);
				}
				else if (sender == _fontSettingsControl)
				{// font settings
					specifiedProperty = _fontSettingsControl.LastChangedProperty;
					this.GetFontSettingsFromUI();
					this.AddSettingsTo((int)DataSettingType.Font, _propertySettingsController.CurrentSettings, settings, specifiedProperty);
				}
				else if (sender == _textSettingsControl)
				{// text settings
					specifiedProperty = _textSettingsControl.LastChangedProperty;
					this.GetTextSettingsFromUI();
					this.AddSettingsTo((int)DataSettingType.Text, _propertySettingsController.CurrentSettings, settings, specifiedProperty);
				}
				else
					return;

				var shapes = this.GetCurrentShapes();
				// The editor gets the new values together with the originals from before the
				// change. The originals are then re-read from the shapes, so a later DataUnchanged
				// restores the state just applied.
				if (shapes != null)
				{
					var originalSettings = _propertySettingsController.OriginalSettings;
					_edtController.OnDataChanged(settings, originalSettings);
					this.UpdateOriginalData(shapes);
				}
			}
			catch (Exception exception)
			{
				LogHelper.ShowError(exception);
			}
		}

		private void OnTransientDataChanged(Object sender, EventArgs e)
		{
			ShapeDataSettings data = null;
			ShapeDataSettingItem dataItem = null;

			ShapeElementaryPropertyType property = ShapeElementaryPropertyType.None;
			try
			{
				// Each branch reads the panel into a new settings object and leaves the cached
				// objects and the current settings untouched, so a preview changes nothing that a
				// commit uses.
				if (sender == _lineSettingsControl)
				{
					property = this._lineSettingsControl.LastChangedProperty;
					OutlineSettings lineSettings = new OutlineSettings();
					_lineSettingsControl.GetTransientData(lineSettings);
					dataItem = new ShapeDataSettingItem(ShapeSettingsType.Outline, lineSettings, property);
				}
				else if (sender == _fillSettingsControl)
				{
					property = this._fillSettingsControl.LastChangedProperty;
					FillSettings fillSettings = new FillSettings();
					_fillSettingsControl.GetTransientData(fillSettings);
					dataItem = new ShapeDataSettingItem(ShapeSettingsType.Fill, fillSettings, property);
				}
				else if (sender == _fontSettingsControl)
				{
					property = this._fontSettingsControl.LastChangedProperty;
					FontSettings fontSettings = new FontSettings();
					_fontSettingsControl.GetTransientData(fontSettings);
					dataItem = new ShapeDataSettingItem(ShapeSettingsType.Font, fontSettings, property);
				}
				else if (sender == _textSettingsControl)
				{// text settings
					property = this._textSettingsControl.LastChangedProperty;

					BlockText textSettings = new BlockText();
					_textSettingsControl.GetTransientData(textSettings);
					dataItem = new ShapeDataSettingItem(ShapeSettingsType.Text, textSettings, property);
				}

				// Nothing is sent without an edit controller or from an unknown sender; the
				// preview carries one item plus the group rendering flag.
				if (_edtController != null && dataItem != null)
				{
					data = new ShapeDataSettings();
					data.AddItem(dataItem);
					bool renderAsGroup = this.IsGroupRendering;
					_edtController.OnTransientDataChanged(data, renderAsGroup);
				}
			}
			catch (Exception exception)
			{
				LogHelper.ShowError(exception);
			}
		}

        private void OnDataUnchanged(Object sender, EventArgs e)
		{
			try
			{
				// Hands back the originals stored at the last selection or commit. It relies on
				// Init having supplied a controller; otherwise the failure is logged.
				_edtController.OnDataUnchanged(_propertySettingsController.OriginalSettings);
			}
			catch (Exception exception)
			{
				LogHelper.ShowError(exception);
			}
		}

		private void ClearProperties()
		{
			_propertySettingsController.Clear();
		}

		private void UpdateUI(ShapeSettingsType properties, ISettingBucket settings)
		{
			if (settings != null)
			{
				// Each category is loaded only when its flag is set, and its panel starts input
				// after its data is filled.
				if ((properties & ShapeSettingsType.Fill) == ShapeSettingsType.Fill)
				{
					this.UpdateFillSettings(settings);
					this._fillSettingsControl.StartInput();
				}
				if ((properties & ShapeSettingsType.Outline) == ShapeSettingsType.Outline)
				{
					this.UpdateOutlineSettings(settings);
					this._lineSettingsControl.StartInput();
				}
				if ((properties & ShapeSettingsType.Font) == ShapeSettingsType.Font)
				{
					this.UpdateFontSettings(settings);
					this._fontSettingsControl.StartInput();
				}
				if ((properties & ShapeSettingsType.Text) == ShapeSettingsType.Text)
				{
					this.UpdateTextSettings(settings);
					this._textSettingsControl.StartInput();
				}
			}
		}

		private void UpdateOutlineSettings(ISettingBucket settings)
		{
			// The as-cast yields null when the category is missing or of another type, and the
			// panel then keeps its previous data.
			OutlineSettings lineSettings = settings.GetDataSettings((int)DataSettingType.Outline) as OutlineSettings;
			if (lineSettings != null)
			{
				this._lineSettingsControl.UpdateData(lineSettings);
			}
		}

		private void UpdateFillSettings(ISettingBucket settings)
		{
			FillSettings fillSettings = settings.GetDataSettings((int)DataSettingType.Fill) as FillSettings;
			if (fillSettings != null)
			{
				this._fillSettingsControl.UpdateData(fillSettings);
			}
		}

		private void UpdateFontSettings(ISettingBucket settings)
		{
			FontSettings fontSettings = settings.GetDataSettings((int)DataSettingType.Font) as FontSettings;
			if (fontSettings != null)
			{
				this._fontSettingsControl.UpdateData(fontSettings);
			}
		}

		private void UpdateTextSettings(ISettingBucket settings)
		{
			BlockText textSettings = settings.GetDataSettings((int)DataSettingType.Text) as BlockText;
			if (textSettings != null)
			{
				this._textSettingsControl.UpdateData(textSettings);
			}
		}

		private void GetFillSettingsFromUI()
		{
			// The panel writes into the cached fill object, which then replaces the fill part of
			// the current settings.
			this._fillSettingsControl.GetData(this._settingsFill);
			this._propertySettingsController.UpdateCurrentSettingsWithData(DataSettingType.Fill, this._settingsFill);
		}

		private void GetOutlineSettingsFromUI()
		{
			this._lineSettingsControl.GetData(this._settingsOutline);
			this._propertySettingsController.UpdateCurrentSettingsWithData(DataSettingType.Outline, this._settingsOutline);
		}

		private void GetFontSettingsFromUI()
		{
			this._fontSettingsControl.GetData(this._settingsFont);
			this._propertySettingsController.UpdateCurrentSettingsWithData(DataSettingType.Font, this._settingsFont);
		}

		private void GetTextSettingsFromUI()
		{
			this._textSettingsControl.GetData(this._settingsText);
			this._propertySettingsController.UpdateCurrentSettingsWithData(DataSettingType.Text, this._settingsText);
		}

		private IShape GetCurrentShape()
		{
			IShape shape = null;
			if (_edtController != null)
			{
				// Returns the single current shape, which is used for enabling panels;
				// GetCurrentShapes returns the whole selection, which is used when committing.
				shape = _edtController.CurrentShape;
			}

			return shape;
		}

		private List<IShape> GetCurrentShapes()
		{
			List<IShape> shapes = null;
			if (_edtController != null)
			{
				shapes = _edtController.SelectedShapes;
			}

			return shapes;
		}

		private void UpdateOriginalData(List<IShape> shapes)
		{
			// Per-shape settings and the basic group-shape settings are read again from the shapes
			// as they are now.
			var originalSettings = ShapeSettingsHelper.GetSettingsForShapes(shapes);
			var originalShapeSettings = ShapeSettingsHelper.GetBasicSettingsForGroupShapes(shapes);
			this._propertySettingsController.SetOriginalData(originalSettings, originalShapeSettings);
		}

		private void AddSettingsTo(int dataType, ISettingBucket srcSettings, ISettingBucket destSettings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.None)
		{
			// A category absent from the source leaves the destination unchanged, so the bucket
			// sent to the editor can be empty.
			var srcSettingData = srcSettings.GetDataSettings(dataType);
			if (srcSettingData != null)
			{
				destSettings.SetDataSettings(dataType, srcSettingData, specifiedProperty);
			}
		}
	}
}

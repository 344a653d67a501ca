/*
 * Edits the settings of the selected shapes on tabbed pages, where each page holds a settings
 * control tied to one data setting type. The caller calls Init and SetData, then shows the form.
 * Load shows the pages whose flags are all present in the properties, fills their controls from
 * the controller's current bucket and subscribes to their change events. Edits go live to the
 * shape provider as transient changes. OK copies the visible pages back into the current bucket,
 * and GetData clones that bucket out. A group rendering checkbox changes which pages show and
 * resends the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
	public class FormShapeProperties : Form, ISupportLayoutPersist
	{
		private IShapeProvider _shapeProvider;
		private TabPageController _tabPageController;
		/// <summary>
		/// Pairs each settings flag with its tab page, in display order. SetTabPages tests every
		/// entry against _properties, and GetTabPageForType finds the first entry whose flag is
		/// exactly equal.
		/// </summary>
		private List<TabPageItem> _vTabPageItems;
		private List<SettingsControl> _vSettingsControls;
		/// <summary>
		/// Lets OnDataChanged find which bucket entry a control edits; a control missing from this
		/// map gets None, and its changes are dropped.
		/// </summary>
		private Dictionary<SettingsControl, DataSettingType> _vControlSettingType;
		/// <summary>
		/// Flag set chosen by the caller in SetData; a page shows only when every bit of its item's
		/// flag is set here.
		/// </summary>
		private ShapeSettingsType _properties;
		private ShapeSettingsType _currentPageType;
		private ShapePropertySettingsController _propertyController;
		/// <summary>
		/// Set while code assigns the checkbox, so _chkGroupRender_CheckedChanged ignores that
		/// assignment.
		/// </summary>
		private bool _bChangedByCode;
		/// <summary>
		/// Becomes true on the first user toggle and is never reset here, so toggling back still
		/// counts as a change for IsDataChanged and CollectMiscDataFromUI.
		/// </summary>
		private bool _groupRenderingChanged;
		private IPropertyDialogController _propertyDialogController;
		private IContainer components;
		private Panel panelMain;
		private Panel panelButtons;
		private Button btnCancel;
		private Button btnOK;
		private TabControl tabControlProperties;
		private TabPage tabPageLine;
		private TabPage tabPageFill;
		private TabPage tabPageFont;
		private TabPage tabPageDimension;
		private TabPage tabPageText;
		private UCDimensionSettings ucDimensionSettings;
		private UCLineSettings ucLineSettings;
		private UCFillSettings ucFillSettings;
		private UCFontSettings ucFontSettings;
		private UCTextSettings ucTextSettings;
		private TabPage tabPageTextEffect;
		private UCTextEffectSettings ucTextEffectSettings;
		private TabPage tabPagePixelation;
		private UCPixelationSettings ucPixelationSettings;
		private TabPage tabPageBlur;
		private UCBlurSettings ucBlurSettings;
		private CheckBox _chkGroupRender;
		private TabPage tabPageLeaderLine;
		private UCLeaderLineSettings ucLeaderLineSettings;
		private TabPage tabPageScaleBar;
		private UCScaleBarSettings ucScaleBarSettings;
		private TabPage tabPageAngularDimension;
		private UCAngularDimensionSettings ucAngularDimensionSettings;
		private TabPage tabPageJaggedEdge;
		private UCJaggedRectSettings ucJaggedRectSettings;
		private TabPage tabPageImage;
		private UCConfigPic ucConfigPic;
		private TabPage tabPageHighlight;
		private UCHighlightSettings ucHighlightSettings;

		private bool IsMiscSettingChanged
		{
			get
			{
				return _groupRenderingChanged;
			}
		}

		/// <summary>
		/// True when any settings control reports IsDirty or the user has toggled group rendering;
		/// otherwise btnOK_Click closes without copying anything into the bucket.
		/// </summary>
		public bool IsDataChanged
		{
			get
			{
				foreach(SettingsControl control in _vSettingsControls)
				{
					if(control.IsDirty)
					{
						return true;
					}
				}
				if(IsMiscSettingChanged)
				{
					return true;
				}
				return false;
			}
		}

		public bool VariableButtonVisible
		{
			get
			{
				return ucTextSettings.VariableButtonVisible;
			}
			set
			{
				ucTextSettings.VariableButtonVisible = value;
			}
		}

		/// <summary>
		/// InitMembers must run after InitializeComponent, because its tables hold the
		/// designer-created controls, and a null key in the dictionary initializer would throw.
		/// </summary>
		public FormShapeProperties()
		{
			InitializeComponent();
			InitMembers();
		}

		/// <summary>
		/// Builds three tables over the same controls; a new settings page needs an entry in each,
		/// plus matching branches in UpdateUI and CollectDataFromUI.
		/// </summary>
		private void InitMembers()
		{
			_propertyController = new ShapePropertySettingsController();
			_tabPageController = new TabPageController(tabControlProperties);
			_vTabPageItems = new List<TabPageItem>{
				new TabPageItem(ShapeSettingsType.Text, tabPageText),
				new TabPageItem(ShapeSettingsType.Font, tabPageFont),
				new TabPageItem(ShapeSettingsType.TextEffect, tabPageTextEffect),
				new TabPageItem(ShapeSettingsType.Fill, tabPageFill),
				new TabPageItem(ShapeSettingsType.Outline, tabPageLine),
				new TabPageItem(ShapeSettingsType.LinearDimension, tabPageDimension),
				new TabPageItem(ShapeSettingsType.AngularDimension, tabPageAngularDimension),
				new TabPageItem(ShapeSettingsType.LeaderLine, tabPageLeaderLine),
				new TabPageItem(ShapeSettingsType.ScaleBar, tabPageScaleBar),
				new TabPageItem(ShapeSettingsType.Pixelation, tabPagePixelation),
				new TabPageItem(ShapeSettingsType.Blur, tabPageBlur),
				new TabPageItem(ShapeSettingsType.JaggedRect, tabPageJaggedEdge),
				new TabPageItem(ShapeSettingsType.Image, tabPageImage),
				new TabPageItem(ShapeSettingsType.Highlight, tabPageHighlight),
			};
			_vControlSettingType = new Dictionary<SettingsControl, DataSettingType>{
				{ ucTextSettings, DataSettingType.Text },
				{ ucFontSettings, DataSettingType.Font },
				{ ucTextEffectSettings, DataSettingType.TextEffect },
				{ ucFillSettings, DataSettingType.Fill },
				{ ucLineSettings, DataSettingType.Outline },
				{ ucDimensionSettings, DataSettingType.LinearDimension },
				{ ucAngularDimensionSettings, DataSettingType.AngularDimension },
				{ ucLeaderLineSettings, DataSettingType.LeaderLine },
				{ ucScaleBarSettings, DataSettingType.ScaleBar },
				{ ucPixelationSettings, DataSettingType.Pixelation },
				{ ucBlurSettings, DataSettingType.Blur },
				{ ucJaggedRectSettings, DataSettingType.JaggedRect },
				{ ucConfigPic, DataSettingType.Image },
				{ ucHighlightSettings, DataSettingType.Highlighter },
			};
			_vSettingsControls = new List<SettingsControl>{
				ucTextSettings, ucFontSettings, ucTextEffectSettings, ucFillSettings, ucLineSettings,
				ucDimensionSettings, ucAngularDimensionSettings, ucLeaderLineSettings, ucScaleBarSettings,
				ucPixelationSettings, ucBlurSettings, ucJaggedRectSettings, ucConfigPic, ucHighlightSettings,
			};
		}

		/// <summary>
		/// Call before showing the form. shapeProvider is read at once for
		/// AngularDimensionProvider, so it must not be null here even though the change handlers
		/// test it. propertyDialogController is used later by the highlight branch of
		/// OnDataChanged.
		/// </summary>
		public void Init(IShapeProvider shapeProvider, IFileService service, IDialogFactory dialogFactory, IPicDocument picDoc,
			IPropertyDialogController propertyDialogController, IGradientCollections gradients, IDashCollections dashCollections,
			ISpecialCharSymbolSettings specialCharSymbols, IStyleItemCollection lineArrowHeads, ILineStyleCollection lineStyles)
		{
			_shapeProvider = shapeProvider;
			ucFillSettings.Init(service, gradients);
			ucTextEffectSettings.Init(service, gradients, dashCollections);
			ucLineSettings.Init(dialogFactory, picDoc, dashCollections, lineArrowHeads, lineStyles);
			ucTextSettings.Init(service, specialCharSymbols);
			ucDimensionSettings.Init(specialCharSymbols);
			ucAngularDimensionSettings.Init(specialCharSymbols, _shapeProvider.AngularDimensionProvider);
			ucLeaderLineSettings.Init(specialCharSymbols);
			_propertyDialogController = propertyDialogController;
		}

		/// <summary>
		/// Only stores the data; pages and controls are filled at Load, so call this before the
		/// form is shown.
		/// </summary>
		public void SetData(ShapeSettingsType properties, ISettingBucket bucket, ISettingBucketMap orgSettings,
			ISettingBucket groupBucket, ISettingBucketMap groupOrgSettings)
		{
			_propertyController.SetData(bucket, orgSettings, groupBucket, groupOrgSettings);
			_properties = properties;
		}

		/// <summary>
		/// Cast to ICloneable so the caller gets its own copy of the current bucket. After OK it
		/// holds the values collected from the visible pages; a bucket that is not ICloneable
		/// throws InvalidCastException.
		/// </summary>
		public void GetData(out ISettingBucket bucket)
		{
			bucket = (ISettingBucket)((ICloneable)_propertyController.CurrentSettings).Clone();
		}

		/// <summary>
		/// Load rebuilds the pages, which selects the first one, and then selects this type's page
		/// again.
		/// </summary>
		public void SetCurrentTabPage(ShapeSettingsType settingsType)
		{
			// Kept so that Load can reselect this page after rebuilding; calling this before the
			// form is shown still works.
			_currentPageType = settingsType;
			TabPage settings = GetTabPageForType(settingsType);
			// A type with no tab of its own (such as All), or a tab that is hidden for the current
			// properties or rendering mode, is never selected. The current page then stays as it is.
			if(settings != null && _tabPageController.IsTabPageVisible(settings))
			{
				_tabPageController.SetCurrentPage(settings);
			}
		}

		/// <summary>
		/// Pages are set first, because UpdateUI fills only visible pages. UpdateUI runs before
		/// InitControls, so its values are in place before the handlers subscribe and StartInput is
		/// called. An exception is shown by LogHelper, and the form stays open.
		/// </summary>
		private void FormShapeProperties_Load(object sender, EventArgs e)
		{
			try
			{
				SetTabPages(true);
				SetCurrentTabPage(_currentPageType);
				UpdateUI();
				InitControls();
				SetUIStatus();
				UtilUI.HCenterControls(panelButtons, new Control[]{ btnOK, btnCancel });
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Resize and SizeChanged both recenter the OK and Cancel buttons in panelButtons.
		/// </summary>
		private void FormShapeProperties_Resize(object sender, EventArgs e)
		{
			try
			{
				UtilUI.HCenterControls(panelButtons, new Control[]{ btnOK, btnCancel });
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void FormShapeProperties_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				UtilUI.HCenterControls(panelButtons, new Control[] { btnOK, btnCancel });
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// With nothing changed, the dialog closes with OK and leaves the bucket untouched. Cancel
		/// is not handled here, because btnCancel carries DialogResult.Cancel and closes without
		/// collecting.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if(!IsDataChanged || CollectDataFromUI())
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Sends the control's in-progress settings straight to the provider as a preview; neither
		/// the controller nor the bucket is updated.
		/// </summary>
		private void OnTransientDataChanged(object sender, EventArgs e)
		{
			try
			{
				ShapeDataSettings settings = null;
				SettingsControl control = sender as SettingsControl;
				bool groupRendering = IsGroupRendering();
				if(control == null)
				{
					return;
				}
				control.GetTransientData(out settings);
				if(_shapeProvider != null && settings != null)
				{
					_shapeProvider.OnTransientDataChanged(settings, groupRendering);
				}
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Takes a copy of the sender's settings and looks up its data type. The controller then
		/// turns the copy into a bucket map for the provider. A sender that is not a
		/// SettingsControl, or has no mapped type, is ignored.
		/// </summary>
		private void OnDataChanged(object sender, EventArgs e)
		{
			try
			{
				SettingsControl control = sender as SettingsControl;
				IDataSettings settings = null;
				if(control == null)
				{
					return;
				}
				control.GetSettingsDataCopy(out settings);
				if(_shapeProvider == null || settings == null)
				{
					return;
				}
				DataSettingType type = GetSettingsTypeForControl(control);
				if(type == DataSettingType.None)
				{
					return;
				}
				bool groupRendering = IsGroupRendering();
				ISettingBucketMap data = _propertyController.ConstructDataChange(settings, type);
				if(data != null)
				{
					_shapeProvider.OnTransientDataChanged(data, groupRendering);
				}
				// special properties for Highlight settings
				if(sender == ucHighlightSettings)
				{
					List<IImageRegionModifier> modifiers = GetImageModifiers();
					if(modifiers != null && modifiers.Count > 0)
					{
						_propertyDialogController.UpdateImage(modifiers);
					}
				}
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Sends the controller's original settings, so the preview returns to the state before
		/// editing; unlike the other handlers, this one does not test _shapeProvider for null.
		/// </summary>
		private void OnDataUnchanged(object sender, EventArgs e)
		{
			try
			{
				bool groupRendering = IsGroupRendering();
				_shapeProvider.OnTransientDataChanged(_propertyController.OriginalSettings, groupRendering);
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _chkGroupRender_CheckedChanged(object sender, EventArgs e)
		{
			if(_bChangedByCode)
			{
				return;
			}
			// Set before the try block, so the toggle still counts as a change if a later step
			// throws.
			_groupRenderingChanged = true;
			try
			{
				bool groupRendering = IsGroupRendering();
				// The first time group rendering is turned on while the controller's type is still
				// Unknown, properties are copied for group rendering before the mode is switched.
				if(groupRendering && _propertyController.IsGroupRenderingAvailable
					&& _propertyController.GroupRenderingType == GroupRenderingType.Unknown)
				{
					_propertyController.CopyPropertiesForGroupRender();
				}
				_propertyController.SetGroupRendering(groupRendering);
				// Pages are only shown or hidden, without clearing. UpdateUI then refills the
				// visible pages from the settings the controller holds after the switch, and it
				// rewrites the checkbox under the _bChangedByCode guard.
				SetTabPages(false);
				UpdateUI();
				// Turning the mode off makes two calls: the misc map goes with groupRendering
				// true, then the data map goes with false. Turning it on makes only the second
				// call, with true.
				if(!groupRendering)
				{
					ISettingBucketMap miscData = _propertyController.ConstructDataChangeForGroupRendering(groupRendering);
					if(miscData != null)
					{
						_shapeProvider.OnTransientDataChanged(miscData, true);
					}
				}
				ISettingBucketMap data = _propertyController.ConstructDataChange(groupRendering);
				if(data != null)
				{
					_shapeProvider.OnTransientDataChanged(data, groupRendering);
				}
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// The checkbox, not the controller, decides the mode for every handler and for collection.
		/// </summary>
		private bool IsGroupRendering()
		{
			return _chkGroupRender.Checked;
		}

		/// <summary>
		/// bRemoveExisting is true only from Load; the checkbox handler passes false and only
		/// toggles visibility.
		/// </summary>
		private void SetTabPages(bool bRemoveExisting)
		{
			bool bGroupRenderingTab = IsGroupRendering();
			// remove all pages
			if(bRemoveExisting)
			{
				// The focus left on a page from the last showing goes to the tab control first:
				// under Mono, removing the page that holds it enters the tab control while its
				// selected index can still name a page already removed.
				ActiveControl = tabControlProperties;
				_tabPageController.ClearAllPages();
			}

			// add page based on properties
			foreach(TabPageItem item in _vTabPageItems)
			{
				// Example: with _properties set to Text|Font|Fill, only those three items match
				// and every other page is hidden. When group rendering is on, a matching page must
				// also be supported by group rendering.
				bool visible = (_properties & item._properties) == item._properties;
				if(visible && bGroupRenderingTab)
				{
					visible = ShapeSettingsTypeHelper.IsSettingsSupportedByGroupRendering(item._properties);
				}
				_tabPageController.SetTabPageVisible(item._tabPage, visible);
			}
		}

		/// <summary>
		/// Each bucket entry is cast to the concrete type its control expects, so an entry of
		/// another type throws InvalidCastException into the caller's catch. Hidden pages keep
		/// whatever values they had; the font page uses UpdateData rather than SetData.
		/// </summary>
		private void UpdateUI()
		{
			ISettingBucket settings = _propertyController.CurrentSettings;
			if(_tabPageController.IsTabPageVisible(tabPageText))
			{
				BlockText txtSettings = (BlockText)settings.GetDataSettings((int)DataSettingType.Text);
				ucTextSettings.SetData(txtSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageFont))
			{
				FontSettings fontSettings = (FontSettings)settings.GetDataSettings((int)DataSettingType.Font);
				ucFontSettings.UpdateData(fontSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageTextEffect))
			{
				TextEffectSettings textEffectSettings = (TextEffectSettings)settings.GetDataSettings((int)DataSettingType.TextEffect);
				ucTextEffectSettings.SetData(textEffectSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageFill))
			{
				FillSettings fillSettings = (FillSettings)settings.GetDataSettings((int)DataSettingType.Fill);
				ucFillSettings.SetData(fillSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageLine))
			{
				OutlineSettings lineSettings = (OutlineSettings)settings.GetDataSettings((int)DataSettingType.Outline);
				ucLineSettings.SetData(lineSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageDimension))
			{
				LinearDimensionSettings linearDimensionSettings = (LinearDimensionSettings)settings.GetDataSettings((int)DataSettingType.LinearDimension);
				ucDimensionSettings.SetData(linearDimensionSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageAngularDimension))
			{
				AngularDimensionSettings angularDimensionSettings = (AngularDimensionSettings)settings.GetDataSettings((int)DataSettingType.AngularDimension);
				ucAngularDimensionSettings.SetData(angularDimensionSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageLeaderLine))
			{
				LeaderLineSettings leaderLineSettings = (LeaderLineSettings)settings.GetDataSettings((int)DataSettingType.LeaderLine);
				ucLeaderLineSettings.SetData(leaderLineSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageScaleBar))
			{
				ScaleBarSettings scaleBarSettings = (ScaleBarSettings)settings.GetDataSettings((int)DataSettingType.ScaleBar);
				ucScaleBarSettings.SetData(scaleBarSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPagePixelation))
			{
				PixelationSettings pixelationSettings = (PixelationSettings)settings.GetDataSettings((int)DataSettingType.Pixelation);
				ucPixelationSettings.SetData(pixelationSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageBlur))
			{
				BlurSettings blurSettings = (BlurSettings)settings.GetDataSettings((int)DataSettingType.Blur);
				ucBlurSettings.SetData(blurSettings);
			}
			if(_tabPageController.IsTabPageVisible(tabPageJaggedEdge))
			{
				JaggedRectData data = (JaggedRectData)settings.GetDataSettings((int)DataSettingType.JaggedRect);
				ucJaggedRectSettings.SetData(data);
			}
			if(_tabPageController.IsTabPageVisible(tabPageImage))
			{
				EmbeddedImage image = (EmbeddedImage)settings.GetDataSettings((int)DataSettingType.Image);
				ucConfigPic.SetData(image);
			}
			if(_tabPageController.IsTabPageVisible(tabPageHighlight))
			{
				HighlightSettings highlight = (HighlightSettings)settings.GetDataSettings((int)DataSettingType.Highlighter);
				ucHighlightSettings.SetData(highlight);
			}
			UpdateUIForMiscSettings();
		}

		/// <summary>
		/// The box is checked only when group rendering is available and the type is Yes; Unknown
		/// and No leave it unchecked. The earlier guard value is restored rather than cleared, so a
		/// caller that already set the guard keeps it.
		/// </summary>
		private void UpdateUIForMiscSettings()
		{
			bool bChecked = _propertyController.IsGroupRenderingAvailable &&
				_propertyController.GroupRenderingType == GroupRenderingType.Yes;
			bool changedByCode = _bChangedByCode;
			_bChangedByCode = true;
			try
			{
				_chkGroupRender.Checked = bChecked;
			}
			finally
			{
				_bChangedByCode = changedByCode;
			}
		}

		/// <summary>
		/// Runs once at Load, so the enabled state follows availability at opening and is not
		/// recomputed after a toggle.
		/// </summary>
		private void SetUIStatus()
		{
			 _chkGroupRender.Enabled = _propertyController.IsGroupRenderingAvailable;
		}

		/// <summary>
		/// Writes the control's values into the settings object already in the bucket; a hidden
		/// page is skipped, and its entry keeps its earlier value.
		/// </summary>
		private void CollectDataFromUI(ISettingBucket bucket, DataSettingType type,
			TabPage page, SettingsControl control)
		{
			if(_tabPageController.IsTabPageVisible(page))
			{
				IDataSettings settings = bucket.GetDataSettings((int)type);
				control.GetSettingsData(settings);
			}
		}

		/// <summary>
		/// A new misc entry is written only if the user toggled the box or it is checked. Example:
		/// opened checked and left alone gives Yes; opened unchecked, then checked and unchecked
		/// again, gives No; opened unchecked and left alone writes nothing.
		/// </summary>
		private void CollectMiscDataFromUI(ISettingBucket bucket)
		{
			bool bGroupRenderingChecked = IsGroupRendering();
			if(bucket != null && (_groupRenderingChanged || bGroupRenderingChecked))
			{
				ShapeMiscSettings settings = new ShapeMiscSettings();
				settings.GroupRendering = (!IsGroupRendering() ? GroupRenderingType.No : GroupRenderingType.Yes);
				bucket.SetDataSettings((int)DataSettingType.Misc, settings);
			}
		}

		/// <summary>
		/// The misc entry is written first, then each page. It always returns true, so OK closes
		/// whenever no exception is thrown; an exception partway leaves the bucket partly written
		/// and the form open.
		/// </summary>
		private bool CollectDataFromUI()
		{
			ISettingBucket currentBucket = _propertyController.CurrentSettings;
			CollectMiscDataFromUI(currentBucket);
			CollectDataFromUI(currentBucket, DataSettingType.Font, tabPageFont, ucFontSettings);
			CollectDataFromUI(currentBucket, DataSettingType.TextEffect, tabPageTextEffect, ucTextEffectSettings);
			CollectDataFromUI(currentBucket, DataSettingType.Outline, tabPageLine, ucLineSettings);
			CollectDataFromUI(currentBucket, DataSettingType.Fill, tabPageFill, ucFillSettings);
			CollectDataFromUI(currentBucket, DataSettingType.LinearDimension, tabPageDimension, ucDimensionSettings);
			CollectDataFromUI(currentBucket, DataSettingType.AngularDimension, tabPageAngularDimension, ucAngularDimensionSettings);
			CollectDataFromUI(currentBucket, DataSettingType.LeaderLine, tabPageLeaderLine, ucLeaderLineSettings);
			CollectDataFromUI(currentBucket, DataSettingType.ScaleBar, tabPageScaleBar, ucScaleBarSettings);
			CollectDataFromUI(currentBucket, DataSettingType.Text, tabPageText, ucTextSettings);
			CollectDataFromUI(currentBucket, DataSettingType.Pixelation, tabPagePixelation, ucPixelationSettings);
			CollectDataFromUI(currentBucket, DataSettingType.Blur, tabPageBlur, ucBlurSettings);
			CollectDataFromUI(currentBucket, DataSettingType.JaggedRect, tabPageJaggedEdge, ucJaggedRectSettings);
			CollectDataFromUI(currentBucket, DataSettingType.Image, tabPageImage, ucConfigPic);
			CollectDataFromUI(currentBucket, DataSettingType.Highlighter, tabPageHighlight, ucHighlightSettings);

			return true;
		}

		/// <summary>
		/// Every control gets all three handlers before StartInput is called; this runs from Load,
		/// once per showing of the form.
		/// </summary>
		private void InitControls()
		{
			foreach(SettingsControl control in _vSettingsControls)
			{
				control.TransientDataChanged += OnTransientDataChanged;
				control.DataChanged += OnDataChanged;
				control.DataUnchanged += OnDataUnchanged;
				control.StartInput();
			}
		}

		private DataSettingType GetSettingsTypeForControl(SettingsControl ctrl)
		{
			if(_vControlSettingType.ContainsKey(ctrl))
			{
				return _vControlSettingType[ctrl];
			}
			return DataSettingType.None;
		}

		/// <summary>
		/// Matching is by exact equality and returns the first match, so a combined flag returns
		/// null.
		/// </summary>
		private TabPage GetTabPageForType(ShapeSettingsType type)
		{
			TabPage tabPage = null;
			foreach(TabPageItem item in _vTabPageItems)
			{
				if(item._properties == type)
				{
					tabPage = item._tabPage;
					break;
				}
			}
			return tabPage;
		}

		/// <summary>
		/// Keeps the provider's z-order and drops shapes that do not implement
		/// IImageRegionModifier; a null list from the provider would throw in the foreach.
		/// </summary>
		private List<IImageRegionModifier> GetImageModifiers()
		{
			List<IShape> shapes = _shapeProvider.GetSelectedShapesInZOrder();
			List<IImageRegionModifier> modifiers = new List<IImageRegionModifier>();
			foreach(IShape shape in shapes)
			{
				IImageRegionModifier modifier = shape as IImageRegionModifier;
				if(modifier != null)
				{
					modifiers.Add(modifier);
				}
			}
			return modifiers;
		}

		/// <summary>
		/// Disposes the designer container when disposing, then lets Form dispose its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended while the controls are created and filled from localized
		/// resources, then resumes. This is also where the checkbox, OK, Load, Resize and
		/// SizeChanged handlers are wired. CancelButton lets Escape close the form with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormShapeProperties));
			this.panelMain = new Panel();
			this.tabControlProperties = new TabControl();
			this.tabPageText = new TabPage();
			this.ucTextSettings = new UCTextSettings();
			this.tabPageFont = new TabPage();
			this.ucFontSettings = new UCFontSettings();
			this.tabPageTextEffect = new TabPage();
			this.ucTextEffectSettings = new UCTextEffectSettings();
			this.tabPageFill = new TabPage();
			this.ucFillSettings = new UCFillSettings();
			this.tabPageLine = new TabPage();
			this.ucLineSettings = new UCLineSettings();
			this.tabPageDimension = new TabPage();
			this.ucDimensionSettings = new UCDimensionSettings();
			this.tabPageAngularDimension = new TabPage();
			this.ucAngularDimensionSettings = new UCAngularDimensionSettings();
			this.tabPageLeaderLine = new TabPage();
			this.ucLeaderLineSettings = new UCLeaderLineSettings();
			this.tabPageScaleBar = new TabPage();
			this.ucScaleBarSettings = new UCScaleBarSettings();
			this.tabPagePixelation = new TabPage();
			this.ucPixelationSettings = new UCPixelationSettings();
			this.tabPageBlur = new TabPage();
			this.ucBlurSettings = new UCBlurSettings();
			this.tabPageJaggedEdge = new TabPage();
			this.ucJaggedRectSettings = new UCJaggedRectSettings();
			this.tabPageImage = new TabPage();
			this.ucConfigPic = new UCConfigPic();
			this.tabPageHighlight = new TabPage();
			this.ucHighlightSettings = new UCHighlightSettings();
			this.panelButtons = new Panel();
			this._chkGroupRender = new CheckBox();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.panelMain.SuspendLayout();
			this.tabControlProperties.SuspendLayout();
			this.tabPageText.SuspendLayout();
			this.tabPageFont.SuspendLayout();
			this.tabPageTextEffect.SuspendLayout();
			this.tabPageFill.SuspendLayout();
			this.tabPageLine.SuspendLayout();
			this.tabPageDimension.SuspendLayout();
			this.tabPageAngularDimension.SuspendLayout();
			this.tabPageLeaderLine.SuspendLayout();
			this.tabPageScaleBar.SuspendLayout();
			this.tabPagePixelation.SuspendLayout();
			this.tabPageBlur.SuspendLayout();
			this.tabPageJaggedEdge.SuspendLayout();
			this.tabPageImage.SuspendLayout();
			this.tabPageHighlight.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.tabControlProperties);
			resources.ApplyResources(this.panelMain, "panelMain");
			this.panelMain.Name = "panelMain";
			// 
			// tabControlProperties
			// 
			this.tabControlProperties.Controls.Add(this.tabPageText);
			this.tabControlProperties.Controls.Add(this.tabPageFont);
			this.tabControlProperties.Controls.Add(this.tabPageTextEffect);
			this.tabControlProperties.Controls.Add(this.tabPageFill);
			this.tabControlProperties.Controls.Add(this.tabPageLine);
			this.tabControlProperties.Controls.Add(this.tabPageDimension);
			this.tabControlProperties.Controls.Add(this.tabPageAngularDimension);
			this.tabControlProperties.Controls.Add(this.tabPageLeaderLine);
			this.tabControlProperties.Controls.Add(this.tabPageScaleBar);
			this.tabControlProperties.Controls.Add(this.tabPagePixelation);
			this.tabControlProperties.Controls.Add(this.tabPageBlur);
			this.tabControlProperties.Controls.Add(this.tabPageJaggedEdge);
			this.tabControlProperties.Controls.Add(this.tabPageImage);
			this.tabControlProperties.Controls.Add(this.tabPageHighlight);
			resources.ApplyResources(this.tabControlProperties, "tabControlProperties");
			this.tabControlProperties.Name = "tabControlProperties";
			this.tabControlProperties.SelectedIndex = 0;
			// 
			// tabPageText
			// 
			this.tabPageText.Controls.Add(this.ucTextSettings);
			resources.ApplyResources(this.tabPageText, "tabPageText");
			this.tabPageText.Name = "tabPageText";
			this.tabPageText.UseVisualStyleBackColor = true;
			// 
			// ucTextSettings
			// 
			resources.ApplyResources(this.ucTextSettings, "ucTextSettings");
			this.ucTextSettings.IsDirty = false;
			this.ucTextSettings.Name = "ucTextSettings";
			this.ucTextSettings.SpecialSymbolButtonVisible = true;
			this.ucTextSettings.VariableButtonVisible = false;
			// 
			// tabPageFont
			// 
			this.tabPageFont.Controls.Add(this.ucFontSettings);
			resources.ApplyResources(this.tabPageFont, "tabPageFont");
			this.tabPageFont.Name = "tabPageFont";
			this.tabPageFont.UseVisualStyleBackColor = true;
			// 
			// ucFontSettings
			// 
			resources.ApplyResources(this.ucFontSettings, "ucFontSettings");
			this.ucFontSettings.IsDirty = false;
			this.ucFontSettings.Name = "ucFontSettings";
			// 
			// tabPageTextEffect
			// 
			this.tabPageTextEffect.Controls.Add(this.ucTextEffectSettings);
			resources.ApplyResources(this.tabPageTextEffect, "tabPageTextEffect");
			this.tabPageTextEffect.Name = "tabPageTextEffect";
			this.tabPageTextEffect.UseVisualStyleBackColor = true;
			// 
			// ucTextEffectSettings
			// 
			resources.ApplyResources(this.ucTextEffectSettings, "ucTextEffectSettings");
			this.ucTextEffectSettings.IsDirty = false;
			this.ucTextEffectSettings.Name = "ucTextEffectSettings";
			// 
			// tabPageFill
			// 
			this.tabPageFill.Controls.Add(this.ucFillSettings);
			resources.ApplyResources(this.tabPageFill, "tabPageFill");
			this.tabPageFill.Name = "tabPageFill";
			this.tabPageFill.UseVisualStyleBackColor = true;
			// 
			// ucFillSettings
			// 
			resources.ApplyResources(this.ucFillSettings, "ucFillSettings");
			this.ucFillSettings.IsDirty = false;
			this.ucFillSettings.Name = "ucFillSettings";
			// 
			// tabPageLine
			// 
			this.tabPageLine.Controls.Add(this.ucLineSettings);
			resources.ApplyResources(this.tabPageLine, "tabPageLine");
			this.tabPageLine.Name = "tabPageLine";
			this.tabPageLine.UseVisualStyleBackColor = true;
			// 
			// ucLineSettings
			// 
			resources.ApplyResources(this.ucLineSettings, "ucLineSettings");
			this.ucLineSettings.IsDirty = false;
			this.ucLineSettings.Name = "ucLineSettings";
			// 
			// tabPageDimension
			// 
			this.tabPageDimension.Controls.Add(this.ucDimensionSettings);
			resources.ApplyResources(this.tabPageDimension, "tabPageDimension");
			this.tabPageDimension.Name = "tabPageDimension";
			this.tabPageDimension.UseVisualStyleBackColor = true;
			// 
			// ucDimensionSettings
			// 
			resources.ApplyResources(this.ucDimensionSettings, "ucDimensionSettings");
			this.ucDimensionSettings.IsDirty = false;
			this.ucDimensionSettings.Name = "ucDimensionSettings";
			// 
			// tabPageAngularDimension
			// 
			this.tabPageAngularDimension.Controls.Add(this.ucAngularDimensionSettings);
			resources.ApplyResources(this.tabPageAngularDimension, "tabPageAngularDimension");
			this.tabPageAngularDimension.Name = "tabPageAngularDimension";
			this.tabPageAngularDimension.UseVisualStyleBackColor = true;
			// 
			// ucAngularDimensionSettings
			// 
			resources.ApplyResources(this.ucAngularDimensionSettings, "ucAngularDimensionSettings");
			this.ucAngularDimensionSettings.IsDirty = false;
			this.ucAngularDimensionSettings.Name = "ucAngularDimensionSettings";
			// 
			// tabPageLeaderLine
			// 
			this.tabPageLeaderLine.Controls.Add(this.ucLeaderLineSettings);
			resources.ApplyResources(this.tabPageLeaderLine, "tabPageLeaderLine");
			this.tabPageLeaderLine.Name = "tabPageLeaderLine";
			this.tabPageLeaderLine.UseVisualStyleBackColor = true;
			// 
			// ucLeaderLineSettings
			// 
			resources.ApplyResources(this.ucLeaderLineSettings, "ucLeaderLineSettings");
			this.ucLeaderLineSettings.IsDirty = false;
			this.ucLeaderLineSettings.Name = "ucLeaderLineSettings";
			// 
			// tabPageScaleBar
			// 
			this.tabPageScaleBar.Controls.Add(this.ucScaleBarSettings);
			resources.ApplyResources(this.tabPageScaleBar, "tabPageScaleBar");
			this.tabPageScaleBar.Name = "tabPageScaleBar";
			this.tabPageScaleBar.UseVisualStyleBackColor = true;
			// 
			// ucScaleBarSettings
			// 
			resources.ApplyResources(this.ucScaleBarSettings, "ucScaleBarSettings");
			this.ucScaleBarSettings.IsDirty = false;
			this.ucScaleBarSettings.Name = "ucScaleBarSettings";
			// 
			// tabPagePixelation
			// 
			this.tabPagePixelation.Controls.Add(this.ucPixelationSettings);
			resources.ApplyResources(this.tabPagePixelation, "tabPagePixelation");
			this.tabPagePixelation.Name = "tabPagePixelation";
			this.tabPagePixelation.UseVisualStyleBackColor = true;
			// 
			// ucPixelationSettings
			// 
			resources.ApplyResources(this.ucPixelationSettings, "ucPixelationSettings");
			this.ucPixelationSettings.IsDirty = false;
			this.ucPixelationSettings.Name = "ucPixelationSettings";
			// 
			// tabPageBlur
			// 
			this.tabPageBlur.Controls.Add(this.ucBlurSettings);
			resources.ApplyResources(this.tabPageBlur, "tabPageBlur");
			this.tabPageBlur.Name = "tabPageBlur";
			this.tabPageBlur.UseVisualStyleBackColor = true;
			// 
			// ucBlurSettings
			// 
			resources.ApplyResources(this.ucBlurSettings, "ucBlurSettings");
			this.ucBlurSettings.IsDirty = false;
			this.ucBlurSettings.Name = "ucBlurSettings";
			// 
			// tabPageJaggedEdge
			// 
			this.tabPageJaggedEdge.Controls.Add(this.ucJaggedRectSettings);
			resources.ApplyResources(this.tabPageJaggedEdge, "tabPageJaggedEdge");
			this.tabPageJaggedEdge.Name = "tabPageJaggedEdge";
			this.tabPageJaggedEdge.UseVisualStyleBackColor = true;
			// 
			// ucJaggedRectSettings
			// 
			resources.ApplyResources(this.ucJaggedRectSettings, "ucJaggedRectSettings");
			this.ucJaggedRectSettings.IsDirty = false;
			this.ucJaggedRectSettings.Name = "ucJaggedRectSettings";
			// 
			// tabPageImage
			// 
			this.tabPageImage.Controls.Add(this.ucConfigPic);
			resources.ApplyResources(this.tabPageImage, "tabPageImage");
			this.tabPageImage.Name = "tabPageImage";
			this.tabPageImage.UseVisualStyleBackColor = true;
			// 
			// ucConfigPic
			// 
			resources.ApplyResources(this.ucConfigPic, "ucConfigPic");
			this.ucConfigPic.IsDirty = false;
			this.ucConfigPic.Name = "ucConfigPic";
			// 
			// tabPageHighlight
			// 
			this.tabPageHighlight.Controls.Add(this.ucHighlightSettings);
			resources.ApplyResources(this.tabPageHighlight, "tabPageHighlight");
			this.tabPageHighlight.Name = "tabPageHighlight";
			this.tabPageHighlight.UseVisualStyleBackColor = true;
			// 
			// ucHighlightSettings
			// 
			resources.ApplyResources(this.ucHighlightSettings, "ucHighlightSettings");
			this.ucHighlightSettings.IsDirty = false;
			this.ucHighlightSettings.Name = "ucHighlightSettings";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this._chkGroupRender);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnOK);
			resources.ApplyResources(this.panelButtons, "panelButtons");
			this.panelButtons.Name = "panelButtons";
			// 
			// _chkGroupRender
			// 
			resources.ApplyResources(this._chkGroupRender, "_chkGroupRender");
			this._chkGroupRender.Name = "_chkGroupRender";
			this._chkGroupRender.UseVisualStyleBackColor = true;
			this._chkGroupRender.CheckedChanged += new System.EventHandler(this._chkGroupRender_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FormShapeProperties
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormShapeProperties";
			this.Load += new System.EventHandler(this.FormShapeProperties_Load);
			this.SizeChanged += new System.EventHandler(this.FormShapeProperties_SizeChanged);
			this.Resize += new System.EventHandler(this.FormShapeProperties_Resize);
			this.panelMain.ResumeLayout(false);
			this.tabControlProperties.ResumeLayout(false);
			this.tabPageText.ResumeLayout(false);
			this.tabPageFont.ResumeLayout(false);
			this.tabPageTextEffect.ResumeLayout(false);
			this.tabPageFill.ResumeLayout(false);
			this.tabPageLine.ResumeLayout(false);
			this.tabPageDimension.ResumeLayout(false);
			this.tabPageAngularDimension.ResumeLayout(false);
			this.tabPageLeaderLine.ResumeLayout(false);
			this.tabPageScaleBar.ResumeLayout(false);
			this.tabPagePixelation.ResumeLayout(false);
			this.tabPageBlur.ResumeLayout(false);
			this.tabPageJaggedEdge.ResumeLayout(false);
			this.tabPageImage.ResumeLayout(false);
			this.tabPageHighlight.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelButtons.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

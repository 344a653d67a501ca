using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Document;
using minoTec.Controls;

namespace minoTec.Domain
{
	#region class LayoutManager
	/// <summary>
	/// Moves layout between the stored settings and the live toolbar, ruler, image view and recent
	/// colours, in both directions.
	/// </summary>
	internal class LayoutManager
	{
		//----------data-----------
		AppEnvironment _appEnv;
		/// <summary>
		/// Dereferenced in the constructor, so passing null throws at construction.
		/// </summary>
		IToolBoxManager _toolbarMng; // could not be null, passed in the constructor
		CustomToolItemManager _customToolItemManager;
		//-------------components--------------
		MainImageControl _mainPicBox;
		IMainForm _mainForm; // could be null, this object is used only for dll version

		//------------properties--------------
		/// <summary>
		/// Gets the toolbar manager.
		/// </summary>
		/// <value>The toolbar manager.</value>
		public IToolBoxManager ToolbarManager
		{
			get
			{
				return _toolbarMng;
			}
		}
		/// <summary>
		/// Gets the extended buttons provider.
		/// </summary>
		/// <value>The extended buttons provider.</value>
		public IExtendedButtonsProvider ExtendedButtonsProvider
		{
			get
			{
				return _customToolItemManager;
			}
		}
		//--------------ctor-------------
		public LayoutManager(IMainForm mainForm, AppEnvironment appEnv,
			MainImageControl mainPicBox, IToolBoxManager toolbarMng)
		{
			_mainForm = mainForm;
			_appEnv = appEnv;
			_mainPicBox = mainPicBox;

			_toolbarMng = toolbarMng;
			// The custom item manager takes the toolbox back colour once, here, so a later change
			// to that colour is not passed on to it.
			_customToolItemManager = new CustomToolItemManager(appEnv, toolbarMng.ToolboxBackColor);
			// The toolbar must be handed the extended buttons provider before
			// UpdateExtendedButtons or any layout is applied.
			_toolbarMng.ExtendedButtonsManager = (IExtendedButtonsProvider)_customToolItemManager;
		}
		/// <summary>
		/// Applies the display settings.
		/// </summary>
		public void ApplyLayout()
		{
			Layout layout = _appEnv.AppSettings.Layout;

			ApplyToolButtons(layout);
			ApplyRuler(layout);
			ApplyPicBox(layout);
			ApplyRecentColors(layout);

			//--------------------------------
			_mainPicBox.UpdatePictureBoxPosition();
		}
		/// <summary>
		/// Applies layout to main window 
		/// (specifically for DLL version 
		/// as the components are laid out for main form).
		/// </summary>
		public void ApplyMainWindowLayout()
		{
			if (_mainForm != null)
			{
				_mainForm.ApplyLayoutToMainWindow();
			}
		}
		/// <summary>
		/// Updates the layout data.
		/// </summary>
		public void UpdateLayoutData()
		{
			Layout layout = _appEnv.AppSettings.Layout;

			// Reverse of ApplyLayout; the display unit is not read back, so only ruler visibility
			// is captured from the ruler.
			GetToolButtons(layout);
			GetRulerSettings(layout);
			GetPicBoxSettings(layout);
			GetRecentColors(layout);
		}
		/// <summary>
		/// Applies extended buttons.
		/// </summary>
		public void ApplyExtendedButtons()
		{
			_toolbarMng.UpdateExtendedButtons();
		}
		//-------------------

		/// <summary>
		/// Releases resources.
		/// </summary>
		public void ReleaseResources()
		{
			// Clears the custom tool items; the layout manager keeps no other resources.
			_customToolItemManager.Clear();
		}
		//------------privates-------------
		/// <summary>
		/// Applies the tool buttons.
		/// </summary>
		/// <param name="data">The data.</param>
		private void ApplyToolButtons(Layout data)
		{
			_toolbarMng.UpdateWithDefaultActions(data.ButtonCategories);
		}
		/// <summary>
		/// Applies the rulers.
		/// </summary>
		/// <param name="data">The data.</param>
		private void ApplyRuler(Layout data)
		{
			_mainPicBox.RulerVisible = data.RulerSettings.Visible;
			_mainPicBox.SetDisplayUnit(data.RulerSettings.DisplayUnit);
		}
		/// <summary>
		/// Applies the recent colors.
		/// </summary>
		/// <param name="data">The data.</param>
		private void ApplyRecentColors(Layout data)
		{
			// Stored colours are added to what SystemEnv already holds; this does not clear it
			// first.
			SystemEnv systemEnv = SystemEnv.GetInstance();
			List<SimpleColor> clrs = data.RecentColors;
			// A missing list leaves the current recent colours unchanged.
			if (clrs == null)
			{
				return;
			}
			foreach (SimpleColor sClr in clrs)
			{
				System.Drawing.Color clr = SimpleColor.ToDotNetColor(sClr);
				systemEnv.AddColor(clr);
			}
		}
		/// <summary>
		/// Applies the pic box.
		/// </summary>
		/// <param name="data">The data.</param>
		private void ApplyPicBox(Layout data)
		{
			_mainPicBox.PicBoxControl.BackGroundColor = SimpleColor.ToDotNetColor(
				data.ImageViewerBGColor);
		}
		/// <summary>
		/// Gets the tool buttons.
		/// </summary>
		/// <param name="data">The data.</param>
		private void GetToolButtons(Layout data)
		{
			data.ButtonCategories = _toolbarMng.GetDefaultActions();
		}
		/// <summary>
		/// Gets the ruler settings.
		/// </summary>
		/// <param name="data">The data.</param>
		private void GetRulerSettings(Layout data)
		{
			data.RulerSettings.Visible = _mainPicBox.RulerVisible;
		}
		/// <summary>
		/// Gets the recent colors.
		/// </summary>
		/// <param name="data">The data.</param>
		private void GetRecentColors(Layout data)
		{
			SystemEnv systemEnv = SystemEnv.GetInstance();
			if (data.RecentColors == null)
			{
				// The list is created if absent and then emptied, so the saved list always mirrors
				// SystemEnv exactly, and is empty when SystemEnv has none.
				data.RecentColors = new List<SimpleColor>();
			}
			List<SimpleColor> items = data.RecentColors;
			items.Clear();

			List<System.Drawing.Color> clrs = systemEnv.RecentColors;
			if (clrs == null)
			{
				return;
			}
			foreach (System.Drawing.Color clr in clrs)
			{
				SimpleColor simpleClr = SimpleColor.FromDotNetColor(clr);
				items.Add(simpleClr);
			}

		}
		/// <summary>
		/// Gets the pic box settings.
		/// </summary>
		/// <param name="data">The data.</param>
		private void GetPicBoxSettings(Layout data)
		{
			data.ImageViewerBGColor = SimpleColor.FromDotNetColor(
				_mainPicBox.PicBoxControl.BackGroundColor);
		}

	}
	#endregion

}

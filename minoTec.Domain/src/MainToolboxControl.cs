/*
 * Provides a toolbar of drawing tools as a user control. Each fixed strip button is registered
 * with a group controller, which keeps one button checked and raises a change event, and with an
 * info manager, which maps the button to a category type and a sub-button count. A mouse press
 * checks the pressed button. A right click, a left double click or a left click on the corner
 * indicator then opens a popup menu, and the chosen item changes that category's default action or
 * extended button. Extra buttons come from an optional provider: SetupExtendedButtons rebuilds
 * them and adds them back to the group. Selection changes reach the host through the agent passed
 * to Init, and MapURL separately holds three link strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
	/// <summary>
	/// MainToolboxControl used to create buttons on toolbox.
	/// </summary>
	public class MainToolboxControl : UserControl, IMainToolbox
	{
        #region Variables

		/// <summary>
		/// Holds the checked state of both fixed and extended buttons and raises
		/// SelectedButtonChanged when it changes.
		/// </summary>
		private ButtonGroupController _btnGroupController;
		/// <summary>
		/// Maps each fixed button to its ButtonCategoryType and sub-button count. Extended buttons
		/// are never added here, so ContainButton is how the code tells the two kinds apart.
		/// </summary>
		private ToolButtonInfoManager _btnInfoManager;
		/// <summary>
		/// Stays null until Init is called; while it is null, OnSelectedButtonChanged forwards
		/// nothing.
		/// </summary>
		private IToolButtonsEventAgent _eventAgent = null;
		/// <summary>
		/// Draws the marker on buttons with more than one sub button; IsMouseOnIndicator uses its
		/// Width, Height and Margin for hit testing.
		/// </summary>
		private ButtonIndicator _indicator;
        private ToolButtonCategories _categories;
        private PopupMenuManager _popupManager;
        /// <summary>
        /// Owns the buttons built from _extendedButtonsProvider; AddExtendedButtonsToGroup and
        /// RemoveExtendedButtonsFromGroup read them by index.
        /// </summary>
        private ExtendedButtonsController _extendedButtonsController;
        /// <summary>
        /// Assigned through the write-only ExtendedButtonsProvider property; its DataChanged event
        /// leads to SetupExtendedButtons.
        /// </summary>
        IExtendedButtonsProvider _extendedButtonsProvider;

        private System.ComponentModel.IContainer components;
        private ToolStrip _toolStrip;
        private ToolStripButton _toolButtonArrow;
        private ToolStripButton _toolButtonZoom;
        private ToolStripButton _toolButtonPan;
        private ToolStripButton _toolButtonText;
        private ToolStripButton _toolButtonPolyline;
        private ToolStripSeparator _toolStripSeparator1;
        private ToolStripButton _toolButtonRect;
        private ToolStripButton _toolButtonOval;
        private ToolStripButton _toolButtonCallout;
        private ToolStripButton _toolButtonPolygon;
        private ToolStripButton _toolButtonPic;
        private ToolStripButton _toolButtonStamps;
        private ToolStripButton _toolButtonDimension;
        private ToolStripButton _toolButtonBlockArrow;
        private ContextMenuStrip _popupMenu;
        private ToolStripButton _toolButtonRegularPolygon;
        private ToolStripSeparator _toolStripSepCustItems;
        private ToolStripButton _toolButtonVertex;
        private ToolStripButton _toolButtonFilter;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainToolboxControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Constructor

            InitMembers();
        }

        #endregion

        #region Properties

		/// <summary>
		/// Property method to read the button group controller.
		/// </summary>
		public ButtonGroupController ButtonGroupController
		{
			get { return _btnGroupController; }
		}

		/// <summary>
		/// The current category type: ex, rect, ellipse etc.
		/// </summary>
		public ButtonCategoryType CurrentCategoryType
		{
			get
			{
                // This cast of -1 is what callers get when neither the info manager nor the
                // extended controller claims the checked button.
                ButtonCategoryType cat = (ButtonCategoryType) (-1);
			
				// Fixed buttons are tested first; a checked button known only to the extended
				// controller is reported as Extended.
				if (_btnInfoManager.ContainButton(CurrentCategoryButton))
				{
					cat = _btnInfoManager.GetButtonCategoryType(CurrentCategoryButton);
                } else if (_extendedButtonsController.ContainsButton(CurrentCategoryButton))
                {
                    cat = ButtonCategoryType.Extended;
				}

				return cat;
			}
		}

		/// <summary>
		/// The current selected toolbut in the toolbox control.
		/// </summary>
		public ToolStripButton CurrentCategoryButton
		{
			get 
			{
				// Walks the strip in display order and returns the first checked ToolStripButton.
				// Separators fail the cast and are skipped, and null is returned when nothing is
				// checked.
				foreach(ToolStripItem item in _toolStrip.Items)
				{
					ToolStripButton btn = item as ToolStripButton;
					if (btn != null && btn.Checked)
						return btn;
				}

				return null;
			}
		}

        /// <summary>
        /// Current Extended Category ID.
        /// If current button is an extended one, return its category ID; else return Guid.empty
        /// </summary>
        public Guid CurrentExtendedButtonCategoryID
        {
            get { return _extendedButtonsController.GetCategoryIDForButton(CurrentCategoryButton); }
        }

        public IExtendedButtonsProvider ExtendedButtonsProvider
        {
            set
            {
                // A null value only clears the field; a non-null provider gets DataChanged
                // subscribed, so its changes rebuild the extended buttons.
                _extendedButtonsProvider = value;
                if(_extendedButtonsProvider != null)
                {
                    _extendedButtonsProvider.DataChanged += _extendedButtonsProvider_DataChanged;
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Must run after InitializeComponent, because every button and the strip it uses are
        /// created there.
        /// </summary>
        private void InitMembers()
        {
            _btnGroupController = new ButtonGroupController();
            _btnGroupController.SelectedButtonChanged += OnSelectedButtonChanged;

            // Each fixed button gets a numeric ID in the group. Extended buttons receive IDs from
            // 102 upward in GetIDForExtendedButton.
            _btnGroupController.AddButton(0, _toolButtonArrow);
            _btnGroupController.AddButton(3, _toolButtonZoom);
            _btnGroupController.AddButton(4, _toolButtonPan);
            _btnGroupController.AddButton(1, _toolButtonVertex);
            _btnGroupController.AddButton(5, _toolButtonText);
            _btnGroupController.AddButton(8, _toolButtonPolyline);
            _btnGroupController.AddButton(16, _toolButtonPolygon);
            _btnGroupController.AddButton(27, _toolButtonRect);
            _btnGroupController.AddButton(35, _toolButtonOval);
            _btnGroupController.AddButton(80, _toolButtonRegularPolygon);
            _btnGroupController.AddButton(43, _toolButtonCallout );
            _btnGroupController.AddButton(56, _toolButtonPic);
            _btnGroupController.AddButton(60, _toolButtonBlockArrow );
            _btnGroupController.AddButton(57, _toolButtonDimension );
            _btnGroupController.AddButton(100, _toolButtonStamps );
            _btnGroupController.AddButton(92, _toolButtonFilter );

            // Checks the arrow button so that the toolbox starts with a selection.
            _btnGroupController.ClickOnButton(_toolButtonArrow);

            _btnInfoManager = new ToolButtonInfoManager();

            _btnInfoManager.AddButtonInfo(_toolButtonArrow, ButtonCategoryType.Select);
            _btnInfoManager.AddButtonInfo(_toolButtonZoom, ButtonCategoryType.Zoom);
            _btnInfoManager.AddButtonInfo(_toolButtonPan, ButtonCategoryType.Pan);
            _btnInfoManager.AddButtonInfo(_toolButtonVertex, ButtonCategoryType.Vertex);
            _btnInfoManager.AddButtonInfo(_toolButtonText, ButtonCategoryType.Text);
            _btnInfoManager.AddButtonInfo(_toolButtonPolyline, ButtonCategoryType.Line);
            _btnInfoManager.AddButtonInfo(_toolButtonPolygon, ButtonCategoryType.Polygon);
            _btnInfoManager.AddButtonInfo(_toolButtonStamps, ButtonCategoryType.Stamps);
            _btnInfoManager.AddButtonInfo(_toolButtonRect, ButtonCategoryType.Rectangle);
            _btnInfoManager.AddButtonInfo(_toolButtonOval, ButtonCategoryType.Oval);
            _btnInfoManager.AddButtonInfo(_toolButtonRegularPolygon, ButtonCategoryType.RegularPolygon);
            _btnInfoManager.AddButtonInfo(_toolButtonCallout, ButtonCategoryType.CalloutBox);
            _btnInfoManager.AddButtonInfo(_toolButtonDimension, ButtonCategoryType.Dimension);
            _btnInfoManager.AddButtonInfo(_toolButtonPic, ButtonCategoryType.Image);
            _btnInfoManager.AddButtonInfo(_toolButtonBlockArrow, ButtonCategoryType.BlockArrow);
            _btnInfoManager.AddButtonInfo(_toolButtonFilter, ButtonCategoryType.FilterTool);

            _indicator = new ButtonIndicator();
            // The indicator is sized from the arrow button's size at this point.
            _indicator.SetButtonSize(_toolButtonArrow.Width, _toolButtonArrow.Height);

            _extendedButtonsController = new ExtendedButtonsController(this, _toolStrip);
            // The popup manager takes both the info manager and the extended controller, so it has
            // to be created after both.
            _popupManager = new PopupMenuManager(_popupMenu, _btnInfoManager, _extendedButtonsController);

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
        }

		/// <summary>
		/// Initialize the the toolbox control.
		/// </summary>
		/// <param name="eventAgent"></param>
		public void Init(IToolButtonsEventAgent eventAgent)
		{
			_eventAgent = eventAgent;
		}

		public void SetButtonImage(ButtonCategoryType type, Image img, string displayName)
		{
			// Looks the button up by category; a type with no registered button leaves everything
			// unchanged.
			ToolStripButton tsButton = _btnInfoManager.SearchButton(type);

			if (tsButton != null)
			{
				tsButton.Image = img;
				tsButton.ToolTipText = displayName;
			}
		}

		public void SetSubButtonNumber(ButtonCategoryType type, int num)
		{
			// Sets the count that GetSubButtonNumForCategory reads for fixed buttons. A value
			// above 1 makes the indicator draw and turns on the indicator click.
			ButtonItemInfo info = _btnInfoManager.SearchButtonItem(type);

			if (info != null)
			{
				info._numSubButtons = num;
			}
		}

        public void SetButtonCategories(ToolButtonCategories categories)
        {
            _categories = categories;
            // Kept for HandleRegularPopupMenuItem and also handed to the popup manager.
            _popupManager.SetButtonCategories(categories);
        }

        private void OnSelectedButtonChanged(object sender, EventArgs e)
        {
            // Exceptions thrown by the agent's handlers are shown through LogHelper instead of
            // leaving the selection event.
            try
            {
                if (_eventAgent != null)
                {
                    _eventAgent.FireSelectedButtonChangedEvent();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnToolButton_Paint(object sender, PaintEventArgs e)
		{
			int numIndicator = 0;

			try
			{
				// this happens sometimes when called by the ExtendedButtons Provider to set the images on these buttons:
				// the buttons have not yet been createdand we'll try to draw them.
				// simply return without drawing the indicator, the indicator will be drawn later when the buttons ARE created
				if(!IsHandleCreated)
				{
					return ;
				}

				ToolStripButton btn = sender as ToolStripButton;
				if (btn != null)
				{
					// Buttons known to neither manager are handled by GetSubButtonNumForCategory;
					// a null sender yields 0, so nothing is drawn.
					numIndicator = GetSubButtonNumForCategory(btn);
				}
            
				// For example, a count of 1 draws nothing, while 2 or more draws the marker.
				if (numIndicator > 1) // if there are multiple items under the current category, let's draw the indicator
				{
					_indicator.DrawIndicator(e.Graphics, btn);
				}
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void OnToolButton_MouseDown(object sender, MouseEventArgs e)
		{
			bool showPopupMenu = false;
			try
			{
				ToolStripButton btn = sender as ToolStripButton;
				if (btn == null)
					return;

				// Worked cases: a left single click opens the menu only when it lands on the
				// indicator; a right single click or a left double click always opens it; any
				// other press just checks the button.
				switch (e.Clicks)
				{
					case 1:	// Single-Click
						if (e.Button == MouseButtons.Left)
						{
							showPopupMenu = IsMouseOnIndicator(e.X, e.Y, btn);
						}
						else if (e.Button == MouseButtons.Right)
						{
							showPopupMenu = true;
						}
						break;
					case 2: // Double-Click
						if (e.Button == MouseButtons.Left)
						{
							showPopupMenu = true;
						}
						break;
				}

                // The button is checked before the menu opens, so OnPopupMenu_ItemClicked finds it
                // again through CurrentCategoryButton.
                _btnGroupController.ClickOnButton(btn);

				if (showPopupMenu)
				{
                    _popupManager.ShowPopupMenu(btn);
				}
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
        }

        private void OnPopupMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The category is taken from whichever button is checked, which is the one checked
                // in OnToolButton_MouseDown before the menu was shown.
                ButtonCategoryType catType = CurrentCategoryType;

                if (catType == ButtonCategoryType.Extended)
                {
                    HandleExtendedPopupMenuItem(e.ClickedItem);
                }
                else
                {
                    HandleRegularPopupMenuItem(catType, e.ClickedItem); 
               }
                return;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _extendedButtonsProvider_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change the provider reports rebuilds all extended buttons.
                SetupExtendedButtons();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        private bool IsMouseOnIndicator(int x, int y, ToolStripButton btn)
		{
			bool b = false;

			int indicatorMargin = 2;

			// The hit zone exists only on buttons whose count is above 1, the same rule that makes
			// OnToolButton_Paint draw the marker.
			if(GetSubButtonNumForCategory(btn)>1)
			{
				int indicatorWidth = _indicator.Width + _indicator.Margin;
				int indicatorHeight = _indicator.Height + _indicator.Margin;

				// Only the bottom-right corner counts. For example, with an indicator Width of 5
				// and Margin of 1 on a 24-pixel-wide button, x must be at least 24 - 6 - 2 = 16,
				// and y is tested the same way against the height.
				if (x>=(btn.Width - indicatorWidth - indicatorMargin) && y>=(btn.Height - indicatorHeight -indicatorMargin ))
				{
					b = true;
				}
			}
			return b;
		}

		private int GetSubButtonNumForCategory (ToolStripButton btn)
		{
            // A null button counts as having no sub buttons.
            if (btn == null)
            {
                return 0;
            }

            if (_btnInfoManager.ContainButton(btn))
            {
                return _btnInfoManager.GetSubButtonNumbers(btn);
            }

            // Any button missing from the info manager is passed to the extended controller.
            return _extendedButtonsController.GetButtonNumForCategory(btn);
		}

		private bool IsRegularButton (ToolStripButton btn)
		{
			return _btnInfoManager.ContainButton(btn);
		}

        private void HandleExtendedPopupMenuItem(ToolStripItem itemClicked)
        {
            ToolStripButton catButton = CurrentCategoryButton;
            bool isTemporary = false;

            // The menu item's Tag carries the ExtendedButtonInfo. An item without one changes
            // nothing and leaves isTemporary false.
            ExtendedButtonInfo info = itemClicked.Tag as ExtendedButtonInfo;
            if (info != null)
            {
                _extendedButtonsController.SetDefaultButton(catButton, info.ID, out isTemporary);
            }

            // The selection event fires only when SetDefaultButton reports a temporary result
            // through its out parameter.
            if(isTemporary)
            {
               _eventAgent.FireSelectedButtonChangedEvent(); 
            }
        }

        private void HandleRegularPopupMenuItem(ButtonCategoryType currentCatType, ToolStripItem itemClicked)
        {
			// Categories come from SetButtonCategories; a type with no category ends the handling
			// here.
			ToolButtonCategory cat = _categories.SearchCategory(currentCatType);

            if (cat == null)
            {
                return;
            }

            ImageActionType currentActionType = cat.DefaultButton;

            ImageActionType newActionType = _popupManager.GetActionItem(cat, itemClicked);

            // Choosing the action that is already the default does nothing, so no image change and
            // no event.
            if (currentActionType != newActionType)
            {
                cat.DefaultButton = newActionType;
                // Runs after DefaultButton has been assigned, so the image and name passed here
                // are the new default's.
                SetButtonImage(cat.ButtonCategoryType, cat.DefaultButtonImage, cat.DefaultButtonName);
                _eventAgent.FireSelectedButtonChangedEvent();
            }
 	    }

        private void RemoveExtendedButtonsFromGroup()
        {
            // Uses the controller's current list, so it has to run before the controller rebuilds
            // it; SetupExtendedButtons calls it first.
            int count = _extendedButtonsController.Count;
            for (int i = 0; i < count; i++)
            {
                ToolStripItem item = _extendedButtonsController[i];
                _btnGroupController.RemoveButton(item as ToolStripButton);
            }
        }

        private void AddExtendedButtonsToGroup()
        {
            int count = _extendedButtonsController.Count;
            for (int i = 0; i < count; i++)
            {
                ToolStripItem item = _extendedButtonsController[i];
                // The group ID comes from the position; for example, index 0 gets 102 and index 2
                // gets 104.
                _btnGroupController.AddButton(GetIDForExtendedButton(i), (ToolStripButton)item);
            }
        }

        private int GetIDForExtendedButton(int index)
        {
            return 102 + index;
        }

        public void SetupExtendedButtons()
        {
            // The order matters: the old extended buttons leave the group while the controller
            // still lists them, and the arrow is checked before they are replaced.
            RemoveExtendedButtonsFromGroup();

            _btnGroupController.ClickOnButton(_toolButtonArrow);

            if (_extendedButtonsProvider != null)
            {
                // The provider prepares its resources before the popup manager and the controller
                // read it.
                _extendedButtonsProvider.SetupButtonsResource();

                if (_extendedButtonsProvider.CategoryCount > 0)
                {
                    // The separator ahead of the extended buttons is shown once the provider has
                    // at least one category.
                    _toolStripSepCustItems.Visible = true;
                }

                _popupManager.SetExtendedButtonsProvider(_extendedButtonsProvider);
                _extendedButtonsController.SetupExtendedButtons(_extendedButtonsProvider);


                // The new buttons join the group only after the controller has built them, so the
                // indices match the new list.
                AddExtendedButtonsToGroup();
            }
        }

		/// <summary>
		/// Attaches the same Paint and MouseDown handlers that the designer code attaches to fixed
		/// buttons; a null item is ignored.
		/// </summary>
		public void HookupEventForButton(ToolStripItem item)
		{
			if(item != null)
			{
				item.Paint += OnToolButton_Paint;
				item.MouseDown += OnToolButton_MouseDown;
			}
		}

		/// <summary>
		/// Counterpart of HookupEventForButton; a null item is ignored.
		/// </summary>
		public void RemoveEventForButton(ToolStripItem item)
		{
			if(item != null)
			{
				item.Paint -= OnToolButton_Paint;
				item.MouseDown -= OnToolButton_MouseDown;
			}
		}

		public void EnableCategoryButton(ButtonCategoryType type, bool bEnabled)
		{
			// Disables by category type; a type with no registered button leaves everything
			// unchanged.
			ToolStripButton tsButton = _btnInfoManager.SearchButton(type);

			if (tsButton != null)
			{
				tsButton.Enabled = bEnabled;
			}
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the popup menu created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: creates the strip, its buttons and the popup menu, applies localized
        /// resources, and attaches the shared event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainToolboxControl));
            this._toolStrip = new ToolStrip();
            this._toolButtonArrow = new ToolStripButton();
            this._toolButtonZoom = new ToolStripButton();
            this._toolButtonPan = new ToolStripButton();
            this._toolButtonVertex = new ToolStripButton();
            this._toolStripSeparator1 = new ToolStripSeparator();
            this._toolButtonText = new ToolStripButton();
            this._toolButtonPolyline = new ToolStripButton();
            this._toolButtonPolygon = new ToolStripButton();
            this._toolButtonRect = new ToolStripButton();
            this._toolButtonOval = new ToolStripButton();
            this._toolButtonRegularPolygon = new ToolStripButton();
            this._toolButtonCallout = new ToolStripButton();
            this._toolButtonDimension = new ToolStripButton();
            this._toolButtonBlockArrow = new ToolStripButton();
            this._toolButtonPic = new ToolStripButton();
            this._toolButtonFilter = new ToolStripButton();
            this._toolButtonStamps = new ToolStripButton();
            this._toolStripSepCustItems = new ToolStripSeparator();
            this._popupMenu = new ContextMenuStrip(this.components);
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStrip
            // 
            this._toolStrip.BackColor = SystemColors.Control;
            this._toolStrip.CanOverflow = false;
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this._toolStrip.ImageScalingSize = new Size(18, 18);
            this._toolStrip.Items.AddRange(new ToolStripItem[] {
            this._toolButtonArrow,
            this._toolButtonZoom,
            this._toolButtonPan,
            this._toolButtonVertex,
            this._toolStripSeparator1,
            this._toolButtonText,
            this._toolButtonPolyline,
            this._toolButtonPolygon,
            this._toolButtonRect,
            this._toolButtonOval,
            this._toolButtonRegularPolygon,
            this._toolButtonCallout,
            this._toolButtonDimension,
            this._toolButtonBlockArrow,
            this._toolButtonPic,
            this._toolButtonFilter,
            this._toolButtonStamps,
            this._toolStripSepCustItems});
            this._toolStrip.Name = "_toolStrip";
            // 
            // _toolButtonArrow
            // 
            resources.ApplyResources(this._toolButtonArrow, "_toolButtonArrow");
            this._toolButtonArrow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonArrow.Image = Properties.Resources.Arrow;
            this._toolButtonArrow.Name = "_toolButtonArrow";
            this._toolButtonArrow.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonArrow.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonZoom
            // 
            resources.ApplyResources(this._toolButtonZoom, "_toolButtonZoom");
            this._toolButtonZoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonZoom.Image = Properties.Resources.Zoom;
            this._toolButtonZoom.Name = "_toolButtonZoom";
            this._toolButtonZoom.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonZoom.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonPan
            // 
            resources.ApplyResources(this._toolButtonPan, "_toolButtonPan");
            this._toolButtonPan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonPan.Image = Properties.Resources.pan;
            this._toolButtonPan.Name = "_toolButtonPan";
            this._toolButtonPan.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonPan.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonVertex
            // 
            resources.ApplyResources(this._toolButtonVertex, "_toolButtonVertex");
            this._toolButtonVertex.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonVertex.Image = Properties.Resources.AddVertex;
            this._toolButtonVertex.Name = "_toolButtonVertex";
            this._toolButtonVertex.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonVertex.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolStripSeparator1
            // 
            this._toolStripSeparator1.Name = "_toolStripSeparator1";
            resources.ApplyResources(this._toolStripSeparator1, "_toolStripSeparator1");
            // 
            // _toolButtonText
            // 
            resources.ApplyResources(this._toolButtonText, "_toolButtonText");
            this._toolButtonText.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonText.Name = "_toolButtonText";
            this._toolButtonText.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonText.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonPolyline
            // 
            resources.ApplyResources(this._toolButtonPolyline, "_toolButtonPolyline");
            this._toolButtonPolyline.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonPolyline.Name = "_toolButtonPolyline";
            this._toolButtonPolyline.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonPolyline.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonPolygon
            // 
            resources.ApplyResources(this._toolButtonPolygon, "_toolButtonPolygon");
            this._toolButtonPolygon.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonPolygon.Image = Properties.Resources.Polygon;
            this._toolButtonPolygon.Name = "_toolButtonPolygon";
            this._toolButtonPolygon.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonPolygon.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonRect
            // 
            resources.ApplyResources(this._toolButtonRect, "_toolButtonRect");
            this._toolButtonRect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonRect.Image = Properties.Resources.Rectangle;
            this._toolButtonRect.Name = "_toolButtonRect";
            this._toolButtonRect.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonRect.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonOval
            // 
            resources.ApplyResources(this._toolButtonOval, "_toolButtonOval");
            this._toolButtonOval.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonOval.Image = Properties.Resources.Oval;
            this._toolButtonOval.Name = "_toolButtonOval";
            this._toolButtonOval.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonOval.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonRegularPolygon
            // 
            resources.ApplyResources(this._toolButtonRegularPolygon, "_toolButtonRegularPolygon");
            this._toolButtonRegularPolygon.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonRegularPolygon.Image = Properties.Resources.PolyPentagon;
            this._toolButtonRegularPolygon.Name = "_toolButtonRegularPolygon";
            this._toolButtonRegularPolygon.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonRegularPolygon.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonCallout
            // 
            resources.ApplyResources(this._toolButtonCallout, "_toolButtonCallout");
            this._toolButtonCallout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonCallout.Image = Properties.Resources.CalloutRect;
            this._toolButtonCallout.Name = "_toolButtonCallout";
            this._toolButtonCallout.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonCallout.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonDimension
            // 
            resources.ApplyResources(this._toolButtonDimension, "_toolButtonDimension");
            this._toolButtonDimension.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonDimension.Image = Properties.Resources.Dimension;
            this._toolButtonDimension.Name = "_toolButtonDimension";
            this._toolButtonDimension.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonDimension.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonBlockArrow
            // 
            resources.ApplyResources(this._toolButtonBlockArrow, "_toolButtonBlockArrow");
            this._toolButtonBlockArrow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonBlockArrow.Image = Properties.Resources.BlockArrowRight;
            this._toolButtonBlockArrow.Name = "_toolButtonBlockArrow";
            this._toolButtonBlockArrow.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonBlockArrow.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonPic
            // 
            resources.ApplyResources(this._toolButtonPic, "_toolButtonPic");
            this._toolButtonPic.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonPic.Image = Properties.Resources.photo_landscape;
            this._toolButtonPic.Name = "_toolButtonPic";
            this._toolButtonPic.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            // 
            // _toolButtonFilter
            // 
            resources.ApplyResources(this._toolButtonFilter, "_toolButtonFilter");
            this._toolButtonFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonFilter.Image = Properties.Resources.PixelationRect;
            this._toolButtonFilter.Name = "_toolButtonFilter";
            this._toolButtonFilter.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonFilter.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolButtonStamps
            // 
            resources.ApplyResources(this._toolButtonStamps, "_toolButtonStamps");
            this._toolButtonStamps.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolButtonStamps.Image = Properties.Resources.NumberStamp;
            this._toolButtonStamps.Name = "_toolButtonStamps";
            this._toolButtonStamps.MouseDown += new MouseEventHandler(this.OnToolButton_MouseDown);
            this._toolButtonStamps.Paint += new PaintEventHandler(this.OnToolButton_Paint);
            // 
            // _toolStripSepCustItems
            // 
            this._toolStripSepCustItems.Name = "_toolStripSepCustItems";
            resources.ApplyResources(this._toolStripSepCustItems, "_toolStripSepCustItems");
            // 
            // _popupMenu
            // 
            this._popupMenu.Name = "_popupMenu";
            resources.ApplyResources(this._popupMenu, "_popupMenu");
            this._popupMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.OnPopupMenu_ItemClicked);
            // 
            // MainToolboxControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._toolStrip);
            this.Name = "MainToolboxControl";
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}

    /// <summary>
    /// Holds three link strings, one per map property, each readable and writable and given a
    /// default in the constructor.
    /// </summary>
    public class MapURL
    {
        private string _urlGoogleMap;
        private string _urlOpenStreetMap;
        private string _urlAMap;

        /// <summary>
        /// Google Map 导航链接
        /// </summary>
        public string GoogleMap
        {
            get { return _urlGoogleMap; }
            set { _urlGoogleMap = value; }
        }

        /// <summary>
        /// Open Street Map 导航链接
        /// </summary>
        public string OpenStreetMap
        {
            get { return _urlOpenStreetMap; }
            set { _urlOpenStreetMap = value; }
        }

        /// <summary>
        /// 高德地图导航链接
        /// </summary>
        public string AMap
        {
            get { return _urlAMap; }
            set { _urlAMap = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MapURL()
        {
            // All three fields start with the same default string until a setter replaces them.
            _urlGoogleMap = "http://www.vendor.example/";             ///< Google Map默认链接
            _urlOpenStreetMap = "http://www.vendor.example/";         ///< OpenStreet Map默认链接
            _urlAMap = "http://www.vendor.example/";                  ///< 高德地图默认链接
        }
    }
}

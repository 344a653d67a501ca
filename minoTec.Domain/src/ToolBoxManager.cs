/*
 * Builds the catalogue of drawing-tool categories, hands it to a MainToolboxControl and reports
 * the chosen tool to listeners through SelectedButtonChanged. The control owns the UI state
 * (active category type, pushed button index, enabled flag, back colour), and this class reads it
 * back to work out the current action by looking the active category type up in the catalogue.
 * Categories whose current default button can be chosen are listed by GetDefaultActions, and such
 * a list is applied back by UpdateWithDefaultActions. Tools from the extended category are
 * resolved through an IExtendedButtonsProvider, which must be assigned before an extended
 * selection is reported.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
	/// <summary>
	/// 工具栏
	/// </summary>
	internal class ToolBoxManager : IToolBoxManager, IToolButtonsEventAgent
	{
		/// <summary>
		/// The toolbox control passed to the constructor; enabled state, back colour, active
		/// category and pushed button are read from and written to it, never cached here.
		/// </summary>
		private MainToolboxControl _toolButtonsControl;
		/// <summary>
		/// Catalogue built once by InitCategories in the constructor; each category keeps its own
		/// default button, which CurrentAction, UpdateButtons and GetDefaultActions read.
		/// </summary>
		private ToolButtonCategories _categories;
		/// <summary>
		/// Set only through ExtendedButtonsManager and used only when the current action is
		/// Extended; if it is still null then, FireSelectedButtonChangedEvent throws a
		/// NullReferenceException.
		/// </summary>
		private IExtendedButtonsProvider _extendedButtonsProvider;
		// 当前活动方法
		public ImageActionType CurrentAction
		{
			// Resolution order: a catalogue category for the control's active type gives that
			// category's default button (e.g. Line with default Polyline gives Polyline);
			// otherwise the Extended category type gives Extended; anything else gives None.
			get
			{
				ToolButtonCategory vCategory = CurrentCategory;
				if (vCategory != null)
					return vCategory.DefaultButton;
				else if (this._toolButtonsControl.CurrentCategoryType == ButtonCategoryType.Extended)
					return ImageActionType.Extended;
				else return	ImageActionType.None; //如果没有这一句的话, 一旦点击了不属于任何分类的按钮, 可能会发生一些不稳定的问题.(譬如点击扩展工具).

			}
			// The enum's numeric value is passed unchanged as the pushed-button index, so the
			// controller decides which button that number selects; no event is raised here.
			set
			{
				this._toolButtonsControl.ButtonGroupController.CurrentPushedButton = (int)value;
			}
		}
		/// <summary>
		/// 获取是否允许使用工具按钮
		/// </summary>
		public bool Enabled
		{
			// Mirrors the control's Enabled flag, which SetStatus sets from whether an image is
			// present.
			get { return _toolButtonsControl.Enabled; }
		}

		/// <summary>
		/// Write-only; the provider is read back only when an extended tool selection is reported.
		/// </summary>
		public IExtendedButtonsProvider ExtendedButtonsManager
		{
			set { _extendedButtonsProvider = value; }
		}

		/// <summary>
		/// 设置或获取背景颜色
		/// </summary>
		public Color ToolboxBackColor
		{
			get
			{
				return this._toolButtonsControl.BackColor;
			}
			set
			{
				this._toolButtonsControl.BackColor = value;   
			}
		}

		/// <summary>
		/// A null result means the active category type has no catalogue entry; CurrentAction
		/// relies on that to detect the extended category.
		/// </summary>
		public ToolButtonCategory CurrentCategory
		{
			get { return _categories.SearchCategory(this._toolButtonsControl.CurrentCategoryType); }
		}

		/// <summary>
		/// Raised only from the two FireSelectedButtonChangedEvent overloads, one of them reached
		/// through PushDefaultButton(SubActionType).
		/// </summary>
		public event SelectedButtonChangedEventHandler SelectedButtonChanged;

		/// <summary>
		/// The order matters: the catalogue must exist before SetButtonCategories hands it over,
		/// Init(this) registers this object as the control's button event agent, and the initial
		/// Select action is set last, once the control is ready.
		/// </summary>
		public ToolBoxManager(MainToolboxControl toolButtonsControl)
		{
			InitCategories();

			_toolButtonsControl = toolButtonsControl;
			_toolButtonsControl.Init(this);

			_toolButtonsControl.SetButtonCategories(_categories);

			CurrentAction = ImageActionType.Select;
		}

		#region 初始化
		/// <summary>
		/// Replaces the catalogue with a new collection and fills it by calling each Add method in
		/// this fixed sequence.
		/// </summary>
		private void InitCategories()
		{
			_categories = new ToolButtonCategories();

			AddBasicCategory();
			AddCategoryText();
			AddCategoryLine();
			AddCategoryPolygon();
			AddCategoryRectangle();
			AddCategoryOval();
			AddCategoryRegularPolygon();
			AddCategoryCalloutBox();
            AddCategoryDimension();
			AddCategoryStamps();
			AddCategoryImage();
			AddCategoryArrow();
			AddCategoryPixelation();
			AddCategoryStamps();
		}

		// 加入基本的类及
		private void AddBasicCategory()
		{
			// One variable is reused for four categories; each is added to the catalogue right
			// after its items are filled in.
			ToolButtonCategory vCategory;

			vCategory = new ToolButtonCategory(ButtonCategoryType.Select);
			vCategory.AddItem(ImageActionType.Select, Resources.Arrow,
				Resources.ToolboxManager_Select);
			_categories.AddCategory(vCategory);

			// The Vertex category is the one SetStatus enables or disables depending on the
			// selected shape.
			vCategory = new ToolButtonCategory(ButtonCategoryType.Vertex);
			vCategory.AddItem(ImageActionType.AddVertex, Resources.AddVertex, Resources.ToolboxManager_AddVertex);
			vCategory.AddItem(ImageActionType.DelVertex, Resources.DelVertex, Resources.ToolboxManager_DelVertex);
			_categories.AddCategory(vCategory);

			vCategory = new ToolButtonCategory(ButtonCategoryType.Zoom);
			vCategory.AddItem(ImageActionType.Zoom, Resources.Zoom, Resources.ToolboxManager_ZoomIn);
			_categories.AddCategory(vCategory);

			vCategory = new ToolButtonCategory(ButtonCategoryType.Pan);
			vCategory.AddItem(ImageActionType.Pan, Resources.pan, Resources.ToolboxManager_Pan);
			_categories.AddCategory(vCategory);
		}

		/// <summary>
		/// Each AddItem call passes the action, the button image and the button text resource; this
		/// category gets a single item, so GetDefaultActions leaves it out.
		/// </summary>
		private void AddCategoryText()
		{
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Text);
			vCategory.AddItem(ImageActionType.Text, Resources.Text, Resources.ToolboxManager_Text);
			_categories.AddCategory(vCategory);
		}

		private void AddCategoryLine()
		{
			// 线条类别
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Line);
			// Eight line-like tools share one category, so its default is one of the pairs
			// GetDefaultActions can return.
			vCategory.AddItem(ImageActionType.Line, Resources.Line, Resources.ToolboxManager_Line);
			vCategory.AddItem(ImageActionType.LineWithArrow, Resources.LineWithArrow, Resources.ToolboxManager_LineWithArrow);
			vCategory.AddItem(ImageActionType.HorizontalElbowLine, Resources.ElbowLineH, Resources.ToolboxManager_ElbowLineH);
			vCategory.AddItem(ImageActionType.VerticalElbowLine, Resources.ElbowLineV, Resources.ToolboxManager_ElbowLineV);
			vCategory.AddItem(ImageActionType.Polyline, Resources.Polyline, Resources.ToolboxManager_Polyline);
			vCategory.AddItem(ImageActionType.Freehand, Resources.Freehand, Resources.ToolboxManager_Freehand);
			vCategory.AddItem(ImageActionType.SplineCurve, Resources.Spline, Resources.ToolboxManager_SplineCurve);
			vCategory.AddItem(ImageActionType.BezierCurve, Resources.Bezier, Resources.ToolboxManager_BezierCurve);
			_categories.AddCategory(vCategory);
		}

		private void AddCategoryPolygon()
		{
			// 多边形类别
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Polygon);
			// Eleven free-form and preset polygon shapes grouped under the Polygon category.
			vCategory.AddItem(ImageActionType.Polygon, Resources.Polygon, Resources.ToolboxManager_Polygon);
			vCategory.AddItem(ImageActionType.Cross, Resources.ShapeCross, Resources.ToolboxManager_Cross);
			vCategory.AddItem(ImageActionType.DiagonalStripe, Resources.DiagonalStripe, Resources.ToolboxManager_DiagonalStripe);
			vCategory.AddItem(ImageActionType.Trapezoid, Resources.trapezoid, Resources.ToolboxManager_Trapezoid);
			vCategory.AddItem(ImageActionType.Parallelogram, Resources.Parallelogram, Resources.ToolboxManager_Parallelogram);
			vCategory.AddItem(ImageActionType.LShape, Resources.LShape, Resources.ToolboxManager_LShape);
			vCategory.AddItem(ImageActionType.TShape, Resources.TShape, Resources.ToolboxManager_TShape);
            vCategory.AddItem(ImageActionType.Explosion1, Resources.Explosion1, Resources.ToolboxManager_Explosion);
            vCategory.AddItem(ImageActionType.Explosion2, Resources.Explosion2, Resources.ToolboxManager_Explosion2);
			vCategory.AddItem(ImageActionType.SmoothPolygon, Resources.SmoothPolygon, Resources.ToolboxManager_SmoothPolygon);
			vCategory.AddItem(ImageActionType.Cloud, Resources.Cloud, Resources.ToolboxManager_Cloud);
			_categories.AddCategory(vCategory);
		}

		private void AddCategoryRectangle()
		{
			// 矩形类别
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Rectangle);
			// Ten rectangle variants, including rounded, snipped, plaque, jagged and ribbon forms.
			vCategory.AddItem(ImageActionType.Rectangle, Resources.Rectangle, Resources.ToolboxManager_Rectangle);
			vCategory.AddItem(ImageActionType.RoundRectangle, Resources.RoundRectangle, Resources.ToolboxManager_RoundRect);
			vCategory.AddItem(ImageActionType.DiagonalRoundRectangle, Resources.DiagonalRoundRectangle, Resources.ToolboxManager_DiagonalRoundRect);
			vCategory.AddItem(ImageActionType.SameSideRoundRectangle, Resources.SameSideRoundRectangle, Resources.ToolboxManager_SameSideRoundRect);
			vCategory.AddItem(ImageActionType.DiagonalSnipRectangle, Resources.DiagonalSnipRectangle, Resources.ToolboxManager_DiagonalSnipRect);
			vCategory.AddItem(ImageActionType.SameSideSnipRectangle, Resources.SameSideSnipRectangle, Resources.ToolboxManager_SameSideSnipRect);
			vCategory.AddItem(ImageActionType.Plaque, Resources.Plaque, Resources.ToolboxManager_Plaque);
			vCategory.AddItem(ImageActionType.JaggedRectangle, Resources.JaggedRect, Resources.ToolboxManager_JaggedRect);
			vCategory.AddItem(ImageActionType.Ribbon, Resources.Ribbon, Resources.ToolboxManager_Ribbon);
			vCategory.AddItem(ImageActionType.SemiRibbon, Resources.SemiRibbon, Resources.ToolboxManager_SemiRibbon);
			_categories.AddCategory(vCategory);
		}

		/// <summary>
		/// 椭圆类图形类别
		/// </summary>
		private void AddCategoryOval()
		{
			// 椭圆类别
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Oval);
			// Eight oval-based shapes, from full ovals to pies, arcs, chords and stadium forms.
			vCategory.AddItem(ImageActionType.Oval, Resources.Oval, Resources.ToolboxManager_Oval);
			vCategory.AddItem(ImageActionType.Pie, Resources.Pie, Resources.ToolboxManager_Pie);
			vCategory.AddItem(ImageActionType.Arc, Resources.Arc, Resources.ToolboxManager_Arc);
			vCategory.AddItem(ImageActionType.Arc2, Resources.Arc2, Resources.ToolboxManager_Arc2);
			vCategory.AddItem(ImageActionType.BlockArc, Resources.BloackArc, Resources.ToolboxManager_BlockArc);
			vCategory.AddItem(ImageActionType.Chord, Resources.Chord, Resources.ToolboxManager_Chord);
			vCategory.AddItem(ImageActionType.Stadium, Resources.Stadium, Resources.ToolboxManager_Stadium);
			vCategory.AddItem(ImageActionType.SemiStadium, Resources.SemiStadium, Resources.ToolboxManager_SemiStadium);
			_categories.AddCategory(vCategory);
		}

		/// <summary>
		/// 图片
		/// </summary>
		private void AddCategoryImage()
		{
			// Single-item category, so it never appears in GetDefaultActions.
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Image);
			vCategory.AddItem(ImageActionType.Image, Resources.photo_landscape, Resources.ToolboxManager_Image);
			_categories.AddCategory(vCategory);
		}

		/// <summary>
		/// 图章类别
		/// </summary>
		private void AddCategoryStamps()
		{
			// Number and letter stamps share one category with two items.
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Stamps);
			vCategory.AddItem(ImageActionType.NumberStamp, Resources.NumberStamp, Resources.ToolboxManager_NumberStamp);
			vCategory.AddItem(ImageActionType.LetterStamp, Resources.LetterStamp, Resources.ToolboxManager_LetterStamp);
			_categories.AddCategory(vCategory);
		}

		/// <summary>
		/// 箭头
		/// </summary>
		private void AddCategoryArrow()
		{
			// Thirteen block-arrow and arrow-callout shapes under the BlockArrow category.
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.BlockArrow);
			vCategory.AddItem(ImageActionType.BlockArrowRight, Resources.BlockArrowRight, Resources.ToolboxManager_RightArrow);
			vCategory.AddItem(ImageActionType.BlockArrowDown, Resources.BlockArrowDown, Resources.ToolboxManager_DownArrow);
			vCategory.AddItem(ImageActionType.BlockArrowLeftRight, Resources.BlockArrowLeftRight, Resources.ToolboxManager_LeftRightArrow);
			vCategory.AddItem(ImageActionType.BlockArrowUpDown, Resources.BlockArrowUpDown, Resources.ToolboxManager_UpDownArrow);
			vCategory.AddItem(ImageActionType.NotchedArrowRight, Resources.NotchedArrow, Resources.ToolboxManager_NotchedArrow);
			vCategory.AddItem(ImageActionType.FlatArrowRight, Resources.FlatArrowRight, Resources.ToolboxManager_RightFlatArrow);
			vCategory.AddItem(ImageActionType.FlatArrow2Right, Resources.FlatArrow2Right, Resources.ToolboxManager_RightFlatArrow2);
			vCategory.AddItem(ImageActionType.PentagonArrow, Resources.PentagonArrow, Resources.ToolboxManager_PentagonArrow);
			vCategory.AddItem(ImageActionType.Chevron, Resources.Chevron, Resources.ToolboxManager_Chevron);
			vCategory.AddItem(ImageActionType.ArrowHead, Resources.ArrowHead, Resources.ToolboxManager_ArrowHead);
			vCategory.AddItem(ImageActionType.ArrowHead2, Resources.ArrowHead2, Resources.ToolboxManager_ArrowHead2);
			vCategory.AddItem(ImageActionType.ArrowCalloutRight, Resources.ArrowCalloutRight, Resources.ToolboxManager_ArrowCalloutRight);
			vCategory.AddItem(ImageActionType.ArrowCalloutDown, Resources.ArrowCalloutDown, Resources.ToolboxManager_ArrowCalloutDown);
			_categories.AddCategory(vCategory);
		}

        /// <summary>
        /// 尺寸标注类
        /// </summary>
        private void AddCategoryDimension()
        {
            // Three measuring tools: linear and angular dimensions and a leader line.
            ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.Dimension);
            vCategory.AddItem(ImageActionType.LinearDimension, Resources.Dimension, Resources.ToolboxManager_DimensionLine);
            vCategory.AddItem(ImageActionType.AngularDimension, Resources.AngularDimension, Resources.ToolboxManager_AngularDimension);
            vCategory.AddItem(ImageActionType.LeaderLine, Resources.LeaderLine, Resources.ToolboxManager_LeaderLine);
            _categories.AddCategory(vCategory);
        }
        

		/// <summary>
		/// 标注类
		/// </summary>
		private void AddCategoryCalloutBox()
		{
			// Thirteen callout shapes mixing box, oval and cloud outlines with straight, curved
			// and barred leaders.
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.CalloutBox);
			vCategory.AddItem(ImageActionType.CalloutRect, Resources.CalloutRect, Resources.ToolboxManager_CalloutRect);
			vCategory.AddItem(ImageActionType.CalloutRoundRect, Resources.CalloutRoundRect, Resources.ToolboxManager_CalloutRoundRect);
			vCategory.AddItem(ImageActionType.CalloutOval, Resources.CalloutOval, Resources.ToolboxManager_CalloutOval);
			vCategory.AddItem(ImageActionType.CalloutOvalCurve, Resources.CalloutOvalCurve, Resources.ToolboxManager_CalloutOvalCurve);
			vCategory.AddItem(ImageActionType.CalloutOvalLine, Resources.CalloutOvalLine, Resources.ToolboxManager_CalloutOvalLine);
			vCategory.AddItem(ImageActionType.CalloutOvalLine2, Resources.CalloutOvalLine2, Resources.ToolboxManager_CalloutOvalLine2);
			vCategory.AddItem(ImageActionType.CalloutRectLine, Resources.CalloutLine, Resources.ToolboxManager_CalloutLine);
			vCategory.AddItem(ImageActionType.CalloutRectLine_NoBorder, Resources.CalloutLine_NoBorder, Resources.ToolboxManager_CalloutLineNoBorder);
			vCategory.AddItem(ImageActionType.CalloutRectLine1BarH, Resources.CalloutLine_HBar, Resources.ToolboxManager_CalloutLine1BarH);
			vCategory.AddItem(ImageActionType.CalloutRectLine1BarV, Resources.CalloutLine_VBar, Resources.ToolboxManager_CalloutLine1BarV);
			vCategory.AddItem(ImageActionType.CalloutRectLine2, Resources.CalloutLine2, Resources.ToolboxManager_CalloutLine2);
			vCategory.AddItem(ImageActionType.CalloutRectLine2_NoBorder, Resources.CalloutLine2_NoBorder, Resources.ToolboxManager_CalloutLine2NoBorder);
			vCategory.AddItem(ImageActionType.CalloutCloud, Resources.CloudCallout, Resources.ToolboxManager_CalloutCloud);
			_categories.AddCategory(vCategory);
		}

		private void AddCategoryRegularPolygon()
		{
			// 正多边形类别
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.RegularPolygon);
			// Twelve regular shapes: triangle, diamond, pentagon, hexagon, octagon and seven
			// stars.
			vCategory.AddItem(ImageActionType.Triangle, Resources.PolyTriangle, Resources.ToolboxManager_Triangle);
			vCategory.AddItem(ImageActionType.Diamond, Resources.PolyDiamond, Resources.ToolboxManager_Diamond);
			vCategory.AddItem(ImageActionType.Pentagon, Resources.PolyPentagon, Resources.ToolboxManager_Pentagon);
			vCategory.AddItem(ImageActionType.Hexagon, Resources.Hexagon, Resources.ToolboxManager_Hexagon);
			vCategory.AddItem(ImageActionType.Octagon, Resources.Octagon, Resources.ToolboxManager_Octagon);
			vCategory.AddItem(ImageActionType.Star8, Resources.Star8, Resources.ToolboxManager_Star8);
			vCategory.AddItem(ImageActionType.Star10, Resources.Star10, Resources.ToolboxManager_Star10);
			vCategory.AddItem(ImageActionType.Star12, Resources.Star12, Resources.ToolboxManager_Star12);
			vCategory.AddItem(ImageActionType.Star24, Resources.Star24, Resources.ToolboxManager_Star24);
			vCategory.AddItem(ImageActionType.Star32, Resources.Star32, Resources.ToolboxManager_Star32);
			vCategory.AddItem(ImageActionType.Star48, Resources.Star48, Resources.ToolboxManager_Star48);
			vCategory.AddItem(ImageActionType.Star64, Resources.Star64, Resources.ToolboxManager_Star64);
			_categories.AddCategory(vCategory);
		}

		private void AddCategoryPixelation()
		{
			// 像素化类别
			ToolButtonCategory vCategory = new ToolButtonCategory(ButtonCategoryType.FilterTool);
			vCategory.AddItem(ImageActionType.PixelationRect, Resources.PixelationRect, Resources.ToolboxManager_PixelationRect);
			vCategory.AddItem(ImageActionType.PixelationOval, Resources.PixelationOval, Resources.ToolboxManager_PixelationOval);
			vCategory.AddItem(ImageActionType.PixelationPolygon, Resources.PixelationPolygon, Resources.ToolboxManager_PixelationPolygon);
			vCategory.AddItem(ImageActionType.BlurRect, Resources.BlurRectangle, Resources.ToolboxManager_BlurRect);
			vCategory.AddItem(ImageActionType.BlurOval, Resources.BlurOval, Resources.ToolboxManager_BlurOval);
			vCategory.AddItem(ImageActionType.BlurPolygon, Resources.BlurPolygon, Resources.ToolboxManager_BlurPolygon);
			vCategory.AddItem(ImageActionType.HighlighterRect, Resources.HighlighterRect, Resources.ToolboxManager_HighlightRect);
			vCategory.AddItem(ImageActionType.HighlighterPolygon, Resources.HighlighterPoly, Resources.ToolboxManager_HighlightPolygon);
			_categories.AddCategory(vCategory);
		}
		#endregion

		/// <summary>
		/// 选中默认方法, 但不触发事件
		/// </summary>
		public void PushDefaultButton()
		{
			// Writes index 0 straight to the controller, unlike the CurrentAction setter which
			// converts an enum value, and fires nothing.
			_toolButtonsControl.ButtonGroupController.CurrentPushedButton = 0;
		}

		/// <summary>
		/// 选中默认方法, 并触发事件
		/// </summary>
		/// <param name="subAction"></param>
		public void PushDefaultButton(SubActionType subAction)
		{
			_toolButtonsControl.ButtonGroupController.CurrentPushedButton = 0;
			// The event data is built here with Select and the caller's sub-action instead of
			// being read from CurrentAction, so listeners receive that sub-action.
			ImageActionInfo vActionInfo = new ImageActionInfo() { ActionType = ImageActionType.Select, SubActionType = subAction };
			FireSelectedButtonChangedEvent(vActionInfo);
		}

		public void UpdateButtons()
		{
			// Refreshes only the image and name of each category's main button from its current
			// default; sub-button counts are set by InitButtons.
			foreach (ToolButtonCategory vcategory in this._categories)
			{
				_toolButtonsControl.SetButtonImage(vcategory.ButtonCategoryType, vcategory.DefaultButtonImage, vcategory.DefaultButtonName);
			}
		}

		/// <summary>
		/// 更新扩展按钮子工具栏.
		/// </summary>
		public void UpdateExtendedButtons()
		{
			// Delegates entirely to the control, which rebuilds its extended sub-toolbar.
			this._toolButtonsControl.SetupExtendedButtons();
		}

		public void InitButtons()
		{
			// Does what UpdateButtons does and also tells the control how many sub-buttons each
			// category has.
			foreach (ToolButtonCategory vcategory in this._categories)
			{
				_toolButtonsControl.SetButtonImage(vcategory.ButtonCategoryType, vcategory.DefaultButtonImage, vcategory.DefaultButtonName);
				_toolButtonsControl.SetSubButtonNumber(vcategory.ButtonCategoryType, vcategory.ButtonCounts);
			}
		}

		/// <summary>
		/// Collects category/default pairs for categories holding two or more buttons; for example
		/// a Line category defaulting to BezierCurve yields {Line, BezierCurve}, while Text and
		/// Image are skipped.
		/// </summary>
		public List<ButtonCategoryAction> GetDefaultActions()
		{
			List<ButtonCategoryAction> vActions = new List<ButtonCategoryAction>();
			foreach (ToolButtonCategory vcategory in this._categories)
			{
				if (vcategory.ButtonCounts <= 1)
					continue;

				// 进入到这一句能说明vCategory至少包含2个按钮.
				ButtonCategoryAction vItem = new ButtonCategoryAction();
				vItem.Category = vcategory.ButtonCategoryType;
				vItem.Action = vcategory.DefaultButton;
				vActions.Add(vItem);
			}

			return vActions;
		}

		public void UpdateWithDefaultActions(List<ButtonCategoryAction> vActions)
		{
			// 如果传入的参数为空, 那么直接退出
			if (vActions == null)
				return;

			// Entries are applied in list order, so when two entries name the same category the
			// later one wins.
			foreach (ButtonCategoryAction vItem in vActions)
			{
				// Null entries and entries holding ImageActionType.None are skipped, so a partly
				// empty saved list leaves those categories at their current default.
				if (vItem == null || vItem.Action == ImageActionType.None)
					continue;

				// An entry whose category lookup returns null changes nothing.
				ToolButtonCategory vCategory = _categories.SearchCategory(vItem.Category);
				if (vCategory != null)
					vCategory.DefaultButton = vItem.Action;
			}

			// 上面操作不会更新按钮图片信息, 因此我们需要调用这一句来更新按钮信息.
			UpdateButtons();
		}

		/// <summary>
		/// Updates availability from the current document state: vertex tools depend on the
		/// selected shape, the whole toolbox on whether an image is loaded.
		/// </summary>
		public void SetStatus(bool hasImage, IShape selectedShape)
		{
			// 控制顶点按钮
			bool vEditVertex = ShapeTypeInfo.SupportEditVertex(selectedShape);
			// The Vertex buttons are enabled only when ShapeTypeInfo.SupportEditVertex accepts the
			// selected shape.
			this._toolButtonsControl.EnableCategoryButton(ButtonCategoryType.Vertex, vEditVertex);

			// Disabling the control affects every category at once, including the Vertex category
			// set just above.
			this._toolButtonsControl.Enabled = hasImage;
		}

		#region 触发事件
		// 触发事件
		public void FireSelectedButtonChangedEvent()
		{
			// With no subscribers it returns before CurrentAction or the extended provider is
			// touched.
			if (SelectedButtonChanged == null)
				return;

			// Derived from the control's active category at the moment of the call.
			ImageActionType vAction = this.CurrentAction;

			SelectedButtonChangedEventArgs vEvent;
			if (vAction == ImageActionType.Extended)
			{
				// For an extended tool, the control supplies the active extended category ID, the
				// provider maps it to that category's default button GUID, and that GUID is looked
				// up to get the item carried by the event.
				Guid vCategoryID = _toolButtonsControl.CurrentExtendedButtonCategoryID;
				Guid vItemGUID = _extendedButtonsProvider.GetDefaultButton(vCategoryID);
				CustomToolItem vItem = _extendedButtonsProvider.SearchItem(vItemGUID);

				vEvent = new SelectedButtonChangedEventArgs(vAction, vItem);
			}
			else
			{
				// Built-in tools need only the action value in the event data.
				vEvent = new SelectedButtonChangedEventArgs(vAction);
			}
			SelectedButtonChanged(this, vEvent);
		}

		public void FireSelectedButtonChangedEvent(ImageActionInfo data)
		{
			if (SelectedButtonChanged == null)
				return;

			// Passes the caller's ImageActionInfo through unchanged instead of deriving the action
			// from the control.
			SelectedButtonChangedEventArgs vEvent = new SelectedButtonChangedEventArgs(data);
			SelectedButtonChanged(this, vEvent);
		}
		#endregion
	}
}

/*
 * Supplies the built-in set of line-end decorations. Each style is a small shape (oval, rectangle,
 * diamond, triangle, arrow head, chevron or line segment) wrapped in a LineArrowHead with
 * rotation, fill and offset settings. A single lazily created instance builds one template per
 * style in its constructor, and the GetArrowData_* methods copy a template into an object the
 * caller owns. GetSystemLineArrows builds fresh objects through the CreateArrow_* methods and
 * pairs each with a resource-held name in a fixed order, and InitWithSystemLineArrows hands that
 * list to a style collection. CreateNewData yields a triangle with zeroed offsets as the starting
 * point for a new style.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Render.Properties;
using minoTec.Utility;

namespace minoTec.Render
{
	public class LineArrowHeadsProvider : IStyleDataProvider
	{
		#region Public Methods and Properties

		/// <summary>
		/// Display name for a newly created style, read from the resource table on every get.
		/// </summary>
		public string DefaultNewName
		{
			get { return Resources.LineArrowHeadsProvider_NewArrow; }
		}

		/// <summary>
		/// Creates the single instance on the first call. The null test runs inside the lock, so
		/// two threads arriving together cannot each build one. The return happens after the lock
		/// is released and reads the field the lock just set.
		/// </summary>
		public static LineArrowHeadsProvider GetInstance()
		{
			lock (s_synObject)
			{
				if (s_instance == null)
				{
					s_instance = new LineArrowHeadsProvider();
				}
			}
			return s_instance;
		}

		/// <summary>
		/// Private, so GetInstance is the only way to obtain a provider. It builds every template
		/// exactly once, and these are the objects the GetArrowData_* methods copy from.
		/// </summary>
		private LineArrowHeadsProvider()
		{
			_arrowCircle = CreateArrow_Circle();
			_arrowWhiteCircle = CreateArrow_WhiteCircle();
			_arrowRing = CreateArrow_Ring();
			_arrowSquare = CreateArrow_Square();
			_arrowDiamond = CreateArrow_Diamond();
			_arrowTriangle = CreateArrow_Triangle();
			_arrowWhiteTriangle = CreateArrow_WhiteTriangle();
			_arrowArrowHead = CreateArrow_ArrowHead();
			_arrowArrowHead2 = CreateArrow_ArrowHead2();
			_arrowArrowHead3 = CreateArrow_ArrowHead3();
			_arrowWhiteArrowHead = CreateArrow_WhiteArrowHead();
			_arrowThickHeadedArrow = CreateArrow_ThickHeadedArrow();
			_arrowThinHeadedArrow = CreateArrow_ThinHeadedArrow();
            _arrowHalfArrow = CreateArrow_HalfArrow();
		}


		/// <summary>
		/// Returns a new list of fourteen named styles on every call. Each item is built by its
		/// CreateArrow_* method rather than taken from the cached templates, so callers may change
		/// the items without touching the templates. The call order below is the order of the list,
		/// with the triangle first and the diamond last.
		/// </summary>
		public List<StyleItem> GetSystemLineArrows()
		{
			List<StyleItem> items = new List<StyleItem>();

			AddTriangle(items);
			AddWhiteTriangle(items);
			AddArrowHead(items);
			AddWhiteArrowHead(items);
			AddArrowHead3(items);
            AddArrowHead2(items);
			AddThickHeadedArrow(items);
			AddThinHeadedArrow(items);
			AddHalfArrow(items);
            AddCircle(items);
			AddWhiteCircle(items);
            AddRing(items);
			AddSquare(items);
            AddDiamond(items);

			return items;
		}

		/// <summary>
		/// Does nothing when data is null. The list comes from GetInstance rather than from this
		/// object; what UpdateWithDataReference does with it is up to the collection.
		/// </summary>
		public void InitWithSystemLineArrows(IStyleItemCollection data)
		{
			if (data != null)
			{
				List<StyleItem> s_items = GetInstance().GetSystemLineArrows();
				data.UpdateWithDataReference(s_items);
			}
		}

		/// <summary>
		/// Each GetArrowData_* method fills a caller-supplied LineArrowHead from one template and
		/// ignores null. The template itself is never handed out, so later edits to data cannot
		/// change what other callers receive.
		/// </summary>
		public void GetArrowData_Circle(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowCircle);
			}
		}

        public void GetArrowData_WhiteCircle(LineArrowHead data)
        {
            // NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
            if (data != null)
            {
                data.CopyFrom(_arrowWhiteCircle);
            }
        }

        public void GetArrowData_Ring(LineArrowHead data)
        {
            // NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
            if (data != null)
            {
                data.CopyFrom(_arrowRing);
            }
        }

		public void GetArrowData_Square(LineArrowHead data)
        {
            // NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
            if (data != null)
            {
                data.CopyFrom(_arrowSquare);
            }
        }

		public void GetArrowData_Diamond(LineArrowHead data)
        {
            // NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
            if (data != null)
            {
                data.CopyFrom(_arrowDiamond);
            }
        }


		public void GetArrowData_Tiangle(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowTriangle);
			}
		}

		public void GetArrowData_WhiteTiangle(LineArrowHead data)
        {
            // NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
            if (data != null)
            {
                data.CopyFrom(_arrowWhiteTriangle);
            }
        }

		public void GetArrowData_ArrowHead(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowArrowHead);
			}
		}

        public void GetArrowData_WhiteArrowHead(LineArrowHead data)
        {
            // NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
            if (data != null)
            {
                data.CopyFrom(_arrowWhiteArrowHead);
            }
        }


		public void GetArrowData_ArrowHead2(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowArrowHead2);
			}
		}

		public void GetArrowData_ArrowHead3(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowArrowHead3);
			}
		}

		public void GetArrowData_ThickHeadedArrow(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowThickHeadedArrow);
			}
		}

		public void GetArrowData_ThinHeadedArrow(LineArrowHead data)
		{
			// NOTE: Clone is needed, Oterhwise  all drawing refer to same instance, which is not what we want.
			if (data != null)
			{
				data.CopyFrom(_arrowThinHeadedArrow);
			}
		}

        /// <summary>
        /// Same pattern as the other GetArrowData_* methods, copying the half-arrow template.
        /// </summary>
        public void GetArrowData_HalfArrow(LineArrowHead data)
        {
            if (data != null)
            {
                data.CopyFrom(_arrowHalfArrow);
            }
        }

		/// <summary>
		/// Starts from the triangle template, then zeroes all three offsets. A new style therefore
		/// differs from the built-in triangle, whose XCenterOffset is -50 and EndPointOffset is 10.
		/// </summary>
		public IStyleData CreateNewData()
		{
			LineArrowHead data = new LineArrowHead();
			GetArrowData_Tiangle(data);		// Default.
			data.XCenterOffset = 0;
			data.YCenterOffset = 0;
            data.EndPointOffset = 0;
			return data;
		}
		#endregion



		#region Private methods

		/// <summary>
		/// Each Add* method builds a fresh arrow and registers it under its resource name; none of
		/// them touch the cached templates.
		/// </summary>
		private void AddCircle(List<StyleItem> items)
		{
			LineArrowHead data = CreateArrow_Circle();
			AddToItems(items, Resources.LineArrowHeadsProvider_Circle, data);
		}

        private void AddWhiteCircle(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_WhiteCircle();
            AddToItems(items, Resources.LineArrowHeadsProvider_WhiteCircle, data);
        }

		private void AddRing(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_Ring();
            AddToItems(items, Resources.LineArrowHeadsProvider_Ring, data);
        }

		private void AddSquare(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_Square();
            AddToItems(items, Resources.LineArrowHeadsProvider_Square, data);
        }

		private void AddDiamond(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_Diamond();
            AddToItems(items, Resources.LineArrowHeadsProvider_Diamond, data);
        }

		private void AddTriangle(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_Triangle();
            AddToItems(items, Resources.LineArrowHeadsProvider_Triangle, data);
        }

		private void AddWhiteTriangle(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_WhiteTriangle();
            AddToItems(items, Resources.LineArrowHeadsProvider_WhiteTriangle, data);
        }


		
		private void AddArrowHead(List<StyleItem> items)
		{
			LineArrowHead data = CreateArrow_ArrowHead();
			AddToItems(items, Resources.LineArrowHeadsProvider_ArrowHead, data);
		}

        private void AddWhiteArrowHead(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_WhiteArrowHead();
            AddToItems(items, Resources.LineArrowHeadsProvider_WhiteArrowHead, data);
        }


		private void AddArrowHead2(List<StyleItem> items)
		{
			LineArrowHead data = CreateArrow_ArrowHead2();
			AddToItems(items, Resources.LineArrowHeadsProvider_ArrowHead2, data);
		}

		private void AddArrowHead3(List<StyleItem> items)
		{
			LineArrowHead data = CreateArrow_ArrowHead3();
			AddToItems(items, Resources.LineArrowHeadsProvider_ArrowHead3, data);
		}

		private void AddThickHeadedArrow(List<StyleItem> items)
		{
			LineArrowHead data = CreateArrow_ThickHeadedArrow();
			AddToItems(items, Resources.LineArrowHeadsProvider_ThickHeadedArrow, data);
		}

		private void AddThinHeadedArrow(List<StyleItem> items)
		{
			LineArrowHead data = CreateArrow_ThinHeadedArrow();
			AddToItems(items, Resources.LineArrowHeadsProvider_ThinHeadedArrow, data);
		}

		private void AddHalfArrow(List<StyleItem> items)
        {
            LineArrowHead data = CreateArrow_HalfArrow();
            AddToItems(items, Resources.LineArrowHeadsProvider_HalfArrow, data);
        }
        

		/// <summary>
		/// Wraps one arrow with its display name and appends it, so list order follows call order.
		/// No check is made for duplicate names.
		/// </summary>
		private void AddToItems(List<StyleItem> items, string name, LineArrowHead data)
		{
			StyleItem item = new StyleItem();
			item.Name = name;
			item.Data = data;
			items.Add(item);
		}

		
		/// <summary>
		/// Templates built once by the constructor and only read afterwards, as the source for
		/// GetArrowData_*. Changing one in place would change every later copy made from it.
		/// </summary>
		private LineArrowHead _arrowCircle;
        private LineArrowHead _arrowWhiteCircle;
        private LineArrowHead _arrowRing;
		private LineArrowHead _arrowSquare;
		private LineArrowHead _arrowDiamond;
		private LineArrowHead _arrowTriangle;
		private LineArrowHead _arrowWhiteTriangle;
		private LineArrowHead _arrowArrowHead;
		private LineArrowHead _arrowArrowHead2;
		private LineArrowHead _arrowArrowHead3;
		private LineArrowHead _arrowWhiteArrowHead;
		private LineArrowHead _arrowThickHeadedArrow;
		private LineArrowHead _arrowThinHeadedArrow;

		private LineArrowHead _arrowHalfArrow;

		/// <summary>
		/// Singleton instance, plus the object GetInstance locks on while creating it.
		/// </summary>
		private static LineArrowHeadsProvider s_instance;
		private static object s_synObject = new object();

		#endregion

		#region Create Arrow

		/// <summary>
		/// Each CreateArrow_* method returns a newly built arrow on every call. The circle is an 8
		/// by 8 black-filled oval with round joins that keeps its orientation whatever the line
		/// direction, and all its offsets are zero.
		/// </summary>
		public LineArrowHead CreateArrow_Circle()
		{
			// oval
			ShapeOval shape = new ShapeOval();
			shape.SetData(new RectangleF(0, 0, 8, 8));

			shape.StyleSettings.FillSettings.Color = SimpleColor.Black;
			shape.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
			arrow.AssignShape(shape);

			arrow.RotateWithLine = false;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = 0;
			arrow.YCenterOffset = 0;
			arrow.EndPointOffset = 0;

			return arrow;

		}


        /// <summary>
        /// Same 8 by 8 oval as the filled circle, differing only in its white fill and in
        /// FilledWithLineColor being false.
        /// </summary>
        public LineArrowHead CreateArrow_WhiteCircle()
        {
            // oval
            ShapeOval shape = new ShapeOval();
            shape.SetData(new RectangleF(0, 0, 8, 8));

            shape.StyleSettings.FillSettings.Color = SimpleColor.White;
            shape.StyleSettings.LineSettings.Join = LineJoin.Round;

            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(shape);

            arrow.RotateWithLine = false;
            arrow.FilledWithLineColor = false;
            arrow.XCenterOffset = 0;
            arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 0;

            return arrow;

        }

        /// <summary>
        /// A 9 by 9 oval with transparent fill and line thickness 2. Unlike the two circles, it
        /// sets EndPointOffset to 5.
        /// </summary>
        public LineArrowHead CreateArrow_Ring()
        {
            // oval
            ShapeOval shape = new ShapeOval();
			shape.SetData(new RectangleF(0, 0, 9, 9));

			shape.StyleSettings.FillSettings.Color = SimpleColor.Transparent;
			shape.StyleSettings.LineSettings.Join = LineJoin.Round;
			shape.StyleSettings.LineSettings.Thickness = 2;

            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(shape);

            arrow.RotateWithLine = false;
            arrow.FilledWithLineColor = false;
            arrow.XCenterOffset = 0;
            arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 5;

            return arrow;

        }

		/// <summary>
		/// A 7 by 7 black rectangle with mitred corners that is not rotated with the line.
		/// </summary>
		public LineArrowHead CreateArrow_Square()
        {
            // square
            ShapeRectangle shape = new ShapeRectangle();
			shape.SetData(new RectangleF(0, 0, 7, 7));

			shape.StyleSettings.FillSettings.Color = SimpleColor.Black;
			shape.StyleSettings.LineSettings.Join = LineJoin.Miter;
           
            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(shape);

            arrow.RotateWithLine = false;
            arrow.FilledWithLineColor = true;
            arrow.XCenterOffset = 0;
            arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 0;

            return arrow;
        }


        /// <summary>
        /// A 9 by 9 diamond placed through BodyBox rather than SetData. Unlike the circle and
        /// square, it turns with the line.
        /// </summary>
        public LineArrowHead CreateArrow_Diamond()
        {
            // diamond
            ShapeDiamond diamond = new ShapeDiamond();
			diamond.BodyBox = new RectangleF(0, 0, 9, 9);

			diamond.StyleSettings.FillSettings.Color = SimpleColor.Black;
			diamond.StyleSettings.LineSettings.Join = LineJoin.Miter;
           
            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(diamond);

            arrow.RotateWithLine = true;
            arrow.FilledWithLineColor = true;
            arrow.XCenterOffset = 0;
            arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 0;

			return arrow;
        }
        
        
        /// <summary>
        /// The shape is turned by 90 degrees and boxed at 7 by 11. All the triangle and arrow-head
        /// styles share these values and XCenterOffset -50. They differ in shape class, HeadWidth,
        /// fill and EndPointOffset, which is 10 for the triangles and 5 for the arrow heads.
        /// </summary>
        public LineArrowHead CreateArrow_Triangle()
        {
            // triangle
            ShapeTriangle triangle = new ShapeTriangle();
			triangle.Rotation = 90;
			triangle.BodyBox = new RectangleF(0, 0, 7, 11);

			triangle.StyleSettings.FillSettings.Color = SimpleColor.Black;
			triangle.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(triangle);

			arrow.RotateWithLine = true;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = -50;
			arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 10;

			return arrow;
        }

		/// <summary>
		/// Same settings as the black triangle, except for the white fill and FilledWithLineColor
		/// set to false.
		/// </summary>
		public LineArrowHead CreateArrow_WhiteTriangle()
        {
            ShapeTriangle triangle = new ShapeTriangle();
            triangle.Rotation = 90;
            triangle.BodyBox = new RectangleF(0, 0, 7, 11);

            triangle.StyleSettings.FillSettings.Color = SimpleColor.White;
            triangle.StyleSettings.LineSettings.Join = LineJoin.Round;

            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(triangle);

            arrow.RotateWithLine = true;
            arrow.FilledWithLineColor = false;
            arrow.XCenterOffset = -50;
            arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 10;

            return arrow;
        }

        /// <summary>
        /// Arrow head with HeadWidth 0.7. CreateArrow_ArrowHead3 uses the same class and box with
        /// HeadWidth 0.92, and the white variant changes only the fill and FilledWithLineColor.
        /// </summary>
        public LineArrowHead CreateArrow_ArrowHead()
        {
			ShapeArrowHead arrowHead= new ShapeArrowHead();
			arrowHead.Rotation = 90;
			arrowHead.BodyBox = new RectangleF(0, 0, 7, 11);
			arrowHead.HeadWidth = 0.7;

			arrowHead.StyleSettings.FillSettings.Color = SimpleColor.Black;
			arrowHead.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
			arrow.AssignShape(arrowHead);

			arrow.RotateWithLine = true;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = -50;
			arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 5;

			return arrow;
			
        }

        public LineArrowHead CreateArrow_WhiteArrowHead()
        {
            ShapeArrowHead arrowHead = new ShapeArrowHead();
            arrowHead.Rotation = 90;
            arrowHead.BodyBox = new RectangleF(0, 0, 7, 11);
            arrowHead.HeadWidth = 0.7;

            arrowHead.StyleSettings.FillSettings.Color = SimpleColor.White;
            arrowHead.StyleSettings.LineSettings.Join = LineJoin.Round;

            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(arrowHead);

            arrow.RotateWithLine = true;
            arrow.FilledWithLineColor = false;
            arrow.XCenterOffset = -50;
            arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 5;
            return arrow;

        }

        /// <summary>
        /// Uses ShapeArrowHead2 and leaves its HeadWidth unset; every other setting matches the
        /// black arrow head.
        /// </summary>
        public LineArrowHead CreateArrow_ArrowHead2()
		{
			ShapeArrowHead2 arrowHead = new ShapeArrowHead2();
			arrowHead.Rotation = 90;
			arrowHead.BodyBox = new RectangleF(0, 0, 7, 11);

			arrowHead.StyleSettings.FillSettings.Color = SimpleColor.Black;
			arrowHead.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
			arrow.AssignShape(arrowHead);

			arrow.RotateWithLine = true;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = -50;
			arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 5;
			return arrow;

		}

		public LineArrowHead CreateArrow_ArrowHead3()
		{
			ShapeArrowHead arrowHead = new ShapeArrowHead();
			arrowHead.Rotation = 90;
			arrowHead.BodyBox = new RectangleF(0, 0, 7, 11);
			arrowHead.HeadWidth = 0.92;

			arrowHead.StyleSettings.FillSettings.Color = SimpleColor.Black;
			arrowHead.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
			arrow.AssignShape(arrowHead);

			arrow.RotateWithLine = true;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = -50;
			arrow.YCenterOffset = 0;
            arrow.EndPointOffset = 5;
			return arrow;

		}

		/// <summary>
		/// widthRate feeds both the chevron's HeadWidth and the end offset computed below, so the
		/// two stay consistent only while both read it.
		/// </summary>
		public LineArrowHead CreateArrow_ThickHeadedArrow()
		{
			double widthRate = 0.6;

			ShapeChevron chevron = new ShapeChevron();
			chevron.Rotation = 90;
			chevron.BodyBox = new RectangleF(0, 0, 11, 13);
			chevron.HeadWidth = widthRate;
			chevron.Direction = ArrowDirection.Right;
            chevron.StyleSettings.FillSettings.Color = SimpleColor.Black; ;
            chevron.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
			arrow.AssignShape(chevron);

			arrow.RotateWithLine = true;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = -50;
			arrow.YCenterOffset = 0;
			// The literal 11 here repeats the box width. Worked example: 11 - 0.6 * 11 - 2 is
			// about 2.4, and the int cast truncates it to 2.
			arrow.EndPointOffset = (int)((11 - widthRate * 11) - 2);
			return arrow;

		}

		/// <summary>
		/// The box height (int)(10 * 0.9) evaluates to 9, so the box is 11 by 9. HeadWidth 1 and
		/// EndPointOffset 1 set it apart from the thick chevron.
		/// </summary>
		public LineArrowHead CreateArrow_ThinHeadedArrow()
		{
			ShapeChevron chevron = new ShapeChevron();
			chevron.Rotation = 90;
			chevron.BodyBox = new RectangleF(0, 0, 11, (int)(10 * 0.9));
			chevron.HeadWidth = 1;
			chevron.Direction = ArrowDirection.Right;

            chevron.StyleSettings.FillSettings.Color = SimpleColor.Black; ;
            chevron.StyleSettings.LineSettings.Join = LineJoin.Round;

			LineArrowHead arrow = new LineArrowHead();
			arrow.AssignShape(chevron);

            arrow.RotateWithLine = true;
			arrow.FilledWithLineColor = true;
			arrow.XCenterOffset = -50;
			arrow.YCenterOffset = 0;
			arrow.EndPointOffset = 1;
			return arrow;

		}

        /// <summary>
        /// A two-point segment from (0,0) to (12,0). Rotation is assigned twice, and the shape ends
        /// with the later value of 30. Unlike the other styles, it sets OutlineSameColorAsLine,
        /// IncreasedWithLineThickness with IncreaseRate 100, and a YCenterOffset of -50.
        /// </summary>
        public LineArrowHead CreateArrow_HalfArrow()
        {
            ShapeLine halfArrawShape = new ShapeLine();
            halfArrawShape.Rotation = 90.0;
            halfArrawShape.AddPoint(new Point(0, 0));
            halfArrawShape.AddPoint(new PointF(12, 0));

            halfArrawShape.StyleSettings.FillSettings.Color = SimpleColor.Black;
            halfArrawShape.StyleSettings.LineSettings.Join = LineJoin.Round;
            halfArrawShape.Rotation = 30.0;

            LineArrowHead arrow = new LineArrowHead();
            arrow.AssignShape(halfArrawShape);

            arrow.RotateWithLine = true;
            arrow.FilledWithLineColor = true;
            arrow.OutlineSameColorAsLine = true;
            arrow.IncreasedWithLineThickness = true;
            arrow.IncreaseRate = 100.0;
            arrow.XCenterOffset = -50;
            arrow.YCenterOffset = -50;

            return arrow;
        }

        /// <summary>
        /// Returns a new triangle, the same style that heads the system list, with its offsets kept
        /// rather than zeroed as in CreateNewData.
        /// </summary>
        public LineArrowHead CreateDefaultEndArrow()
        {
            return CreateArrow_Triangle();
        }

        



		#endregion

	}
}

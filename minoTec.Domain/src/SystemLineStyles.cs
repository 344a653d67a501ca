/*
 * Builds the fixed gallery of line styles shipped with the product, plus the shape factories that
 * marker lines use. Each gallery entry is a LineStyleGalleryItem whose Data holds one or more
 * BasicLine layers added in order. The private Construct helpers build those layers as plain,
 * dashed, track or marker lines. The public shape methods build black-filled shapes that a marker
 * line repeats along its path. Each call creates a new list and new objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

using minoTec.Domain.Properties; 


namespace minoTec.Domain
{
	/// <summary>
	/// This builds a gallery that is shipped with the product.
	/// </summary>
	internal static class SystemLineStyles
	{
		public static List<LineStyleGalleryItem> GetSystemLineStyles()
		{
			List<LineStyleGalleryItem> lineStyles = new List<LineStyleGalleryItem>();
			LineStyleGalleryItem item;

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_BufferedLine;
			// The integer literals convert to Byte because they are in-range constants. Four
			// values plus a thickness pick the RGB overload, and five pick the alpha overload.
			// Here a 1.0 line is paired with a 7.0 line whose alpha is 157.
			item.Data.AddItem(ConstructBasicLine(221, 44, 0, 1.0));
			item.Data.AddItem(ConstructBasicLine(157, 255, 138, 101, 7.0));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_OrangeCappedLine;
			item.Data.AddItem(ConstructBasicLine(254, 214, 105, 3.0));
			item.Data.AddItem(ConstructBasicLine(247, 197, 78, 5.0));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_WhiteCappedLine;
			item.Data.AddItem(ConstructBasicLine(0xF8, 0xF8, 0xF8, 3.0));
			item.Data.AddItem(ConstructBasicLine(0xAC, 0xAC, 0xAC, 5.0));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_Road;
			// Three layers in this order: a 1.0 line with dash string 4 6 and dash offset 0, then
			// solid 5.0 and 7.0 lines.
			item.Data.AddItem(ConstructBasicLine(0, 0, 0, 1.0, "4 6", 0));
			item.Data.AddItem(ConstructBasicLine(255, 255, 255, 5.0));
			item.Data.AddItem(ConstructBasicLine(54, 54, 54, 7.0));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_Railway;
			// A 3.0 line with dash string 6 6 is layered with a solid 5.0 line.
			item.Data.AddItem(ConstructBasicLine(255, 225, 255, 3.0, "6 6", 0));
			item.Data.AddItem(ConstructBasicLine(0, 0, 0, 5.0));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_Tracks;
			// A track layer with height 12, spacing 24 and offset 12 is combined with a plain 1.0
			// line of the same color.
			item.Data.AddItem(ConstructTrackLine(0, 0, 0, 1, 12, 24, 12));
			item.Data.AddItem(ConstructBasicLine(0, 0, 0, 1.0));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_Dots;
			IShape shapeDot = ConstructShapeCircle();
			// Marker spacing is 36 with an offset of 18, half the spacing. The rotation flag is
			// omitted, so it defaults to false.
			item.Data.AddItem(ConstructMarkerLine(shapeDot, 36, 18));
			lineStyles.Add(item);

			item = new LineStyleGalleryItem();
			item.Name = Resources.SystemLineStyles_Arrows;
			IShape shapeArrow = ConstructShapeArrow();
			// Uses the same spacing and offset as Dots, but passes true for rotateWithLine.
			item.Data.AddItem(ConstructMarkerLine(shapeArrow, 36, 18, true));
			lineStyles.Add(item);


			return lineStyles;
		}

		public static IShape ConstructShapeCircle()
		{
			ShapeOval shape;
			shape = new ShapeOval();

			// The shape is a 13 by 13 box at the origin, and SetBaseColor gives it a black fill.
			shape.BodyBox = new RectangleF(0, 0, 13, 13);
			shape.StyleSettings.FillSettings.Color.SetBaseColor(Color.Black);

			return shape;
		}

		public static IShape ConstructShapeArrow()
		{
			ShapeTriangle shape;
			shape = new ShapeTriangle();

			shape.Box = new RectangleF(0, 0, 7, 15);
			shape.XStartPosition = .5;
			shape.StyleSettings.FillSettings.Color.SetBaseColor(Color.Black);

			return shape;
		}

		public static IShape ConstructShapeSquare()
		{
			ShapeRectangle shape;
			shape = new ShapeRectangle();

			shape.BodyBox = new RectangleF(0, 0, 13, 13);
			shape.StyleSettings.FillSettings.Color.SetBaseColor(Color.Black);

			return shape;
		}

		public static IShape ConstructShapeDiamond()
		{
			ShapeDiamond shape;
			shape = new ShapeDiamond();

			// The shape is a 9 by 15 box at the origin, filled black like the other shape
			// factories.
			shape.Box = new RectangleF(0, 0, 9, 15);
			shape.StyleSettings.FillSettings.Color.SetBaseColor(Color.Black);

			return shape;
		}
		
		private static BasicLine ConstructBasicLine(Byte r, Byte g, Byte b, Double thickness)
		{
			// Leaves alpha to SimpleColor's three-argument constructor. Dash and DashOffset keep
			// BasicLine's defaults.
			BasicLine basicLine = new BasicLine() 
			{
				Color = new SimpleColor(r, g, b),
				Thickness = thickness,
				BasicLineType = BasicLineType.Basic
			};
			
			return basicLine;
		}

		private static BasicLine ConstructBasicLine(Byte a, Byte r, Byte g, Byte b, Double thickness)
		{
			// Same as the RGB overload, but alpha comes first, as with the 157 in the buffered
			// line.
			BasicLine basicLine = new BasicLine() 
			{
				Color = new SimpleColor(a, r, g, b),
				Thickness = thickness,
				BasicLineType = BasicLineType.Basic
			};
			
			return basicLine;
		}
		
		private static BasicLine ConstructBasicLine(Byte r, Byte g, Byte b, Double thickness, String dash, Int32 dashOffset)
		{
			// Adds a dash string and offset to a solid-color Basic line. The string is stored as
			// given and is not parsed here.
			BasicLine basicLine = new BasicLine() 
			{
				Color = new SimpleColor(r, g, b),
				Thickness = thickness,
				BasicLineType = BasicLineType.Basic,
				Dash = dash, 
				DashOffset = dashOffset
			};
			
			return basicLine;
		}
		
		private static BasicLine ConstructTrackLine(Byte r, Byte g, Byte b, Double thickness, Double trackHeight, Double trackSpacing, Double trackOffset)
		{
			// BasicTrack uses a nested object initializer without new, so it sets Height, Spacing
			// and Offset on the track object the new BasicLine already holds.
			BasicLine basicLine = new BasicLine() 
			{
				Color = new SimpleColor(r, g, b),
				Thickness = thickness,
				BasicLineType = BasicLineType.Track,
				BasicTrack = 	{ Height = trackHeight, Spacing = trackSpacing, Offset=trackOffset }
			};
			
			return basicLine;
		}
		private static BasicLine ConstructMarkerLine(IShape shape, Double spacing, Double offset, Boolean rotateWithLine = false)
		{
			// Color and thickness are left at BasicLine's defaults, and the marker's look comes
			// from the shape handed to AssignShape.
			BasicLine basicLine = new BasicLine();
			
			basicLine.BasicLineType = BasicLineType.Marker;

			basicLine.Marker.Spacing = spacing;
			basicLine.Marker.Offset = offset;
			basicLine.Marker.RotateWithLine = rotateWithLine;

			basicLine.Marker.AssignShape(shape);
			
			return basicLine;
		}
	}
}

/*
 * Builds GDI+ brushes for linear, radial and rectangular gradients, either from a GradientSettings
 * object or from explicit colours, optional colour stops and geometry. CreateGradientBrush picks
 * the builder from GradientType and turns BoundaryResizePercentage into a factor (percentage /
 * 100). Linear builders may first enlarge the rectangle by the start and end extensions. Path
 * builders grow a boundary around the target rectangle, shifted by the offsets, and shape it as an
 * ellipse or a rectangle. Colour stops go through ConstructBlendColors, which frames them with the
 * starting colour at position 0 and the ending colour at position 1. Rectangles with no area give
 * null brushes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Collections.Generic;

using minoTec.Interface;


namespace minoTec.Utility
{
    public class UtilBrush
    {
    #region Gradient brush

        // Create gradient brush
        public static Brush CreateGradientBrush(Rectangle r, GradientSettings settings)
        {
            Brush brush = null;

            // A null settings object or a rectangle with no area gives a null brush, so callers
            // must check for null before painting.
            if (settings == null || r.Width <= 0 || r.Height <= 0)
            {
                return brush;
            }
            
            // Rectangle converts implicitly to RectangleF for the rectangular and radial builders,
            // which take only RectangleF. The linear case keeps the integer overload.
            switch (settings.GradientType)
            {
                case GradientType.Rectangular:
                    {
                        brush = CreateRectangularBrush( r, settings.StartingColor, settings.EndingColor, settings.GradientStops,
                                                        settings.HorizontalOffset, settings.VerticalOffset,
                                                        settings.BoundaryResizePercentage / 100.0 );
                    }
                    break;

                case GradientType.Radial:
                    {
                        brush = CreateRadialBrush(  r, settings.StartingColor, settings.EndingColor, settings.GradientStops,
                                                    settings.HorizontalOffset, settings.VerticalOffset,
                                                    settings.BoundaryResizePercentage / 100.0 );
                    }
                    break;
                    
                // Any unlisted GradientType value also yields a linear brush built from Angle and
                // the two extensions. Offsets and the resize percentage are not used on this path.
                case GradientType.Linear:
                default:
                    {
                        brush = CreateLinearBrush( r, settings.StartingColor, settings.EndingColor, settings.GradientStops,
                                                    settings.Angle,
                                                    settings.StartExtension, settings.EndExtension );
                    }
                    break;
            }
            
            return brush;
        }
        
        // Create gradient brush
        public static Brush CreateGradientBrush(RectangleF r, GradientSettings settings)
        {
            Brush brush = null;

            // Same dispatch as the Rectangle overload, with float coordinates throughout.
            if (settings == null || r.Width <= 0 || r.Height <= 0)
            {
                return brush;
            }
            
            switch (settings.GradientType)
            {
                case GradientType.Rectangular:
                    {
                        brush = CreateRectangularBrush( r, settings.StartingColor, settings.EndingColor, settings.GradientStops,
                                                        settings.HorizontalOffset, settings.VerticalOffset,
                                                        settings.BoundaryResizePercentage / 100.0 );
                    }
                    break;

                case GradientType.Radial:
                    {
                        brush = CreateRadialBrush(  r, settings.StartingColor, settings.EndingColor, settings.GradientStops,
                                                    settings.HorizontalOffset, settings.VerticalOffset,
                                                    settings.BoundaryResizePercentage / 100.0 );
                    }
                    break;
                    
                case GradientType.Linear:
                default:
                    {
                        brush = CreateLinearBrush( r, settings.StartingColor, settings.EndingColor, settings.GradientStops,
                                                    settings.Angle,
                                                    settings.StartExtension, settings.EndExtension );
                    }
                    break;
            }
            
            return brush;
        }
        
        // 绘制渐变直线
        public static LinearGradientBrush CreateLinearGradientBrush(Rectangle r,
            SimpleColor crStarting, SimpleColor crEnding,
            double angle)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }
            
            Color c1 = SimpleColor.ToDotNetColor( crStarting );
            Color c2 = SimpleColor.ToDotNetColor( crEnding );

            // Plain two-colour gradient across r at the given angle in degrees, with no stops and
            // no extensions.
            return new LinearGradientBrush( r, c1, c2, (float)angle );
        }

        public static LinearGradientBrush CreateLinearBrush(RectangleF r,
            SimpleColor crStarting, SimpleColor crEnding,
            double angle)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }
            
            Color c1 = SimpleColor.ToDotNetColor( crStarting );
            Color c2 = SimpleColor.ToDotNetColor( crEnding );

            // Two-colour fallback that the float stop overload uses when it has no stops.
            return new LinearGradientBrush( r, c1, c2, (float)angle );
        }
        
        // 绘制渐变直线
        public static LinearGradientBrush CreateLinearBrush(Rectangle r,
            SimpleColor crStarting, SimpleColor crEnding, List<GradientColorStop> vStops,
            double angle,
            double startExtension = 0,
            double endExtension = 0)
        {
            LinearGradientBrush brush = null;
            int nStops = ( vStops == null )? 0 : vStops.Count;

            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }

            // The rectangle is enlarged before the brush is made, so the colours stretch across
            // the extended area. With both extensions zero it stays as passed.
            r = CalcBoundaryRectangleForLinearGradient( r, angle, startExtension, endExtension );
            
            // Without stops the plain two-colour brush is enough. A null list counts as zero
            // stops.
            if (nStops <= 0)
            {
                brush = CreateLinearGradientBrush( r, crStarting, crEnding, angle );
            }
            else
            {
                Color c1 = SimpleColor.ToDotNetColor( crStarting );
                Color c2 = SimpleColor.ToDotNetColor( crEnding );
                
                // The final false is the isAngleScaleable argument, so the angle is not scaled
                // with the rectangle's shape.
                brush = new LinearGradientBrush( r, c1, c2, (float)angle, false );
                // Assigning InterpolationColors replaces the constructor's two end colours with
                // the full list from ConstructBlendColors, which itself starts with c1 and ends
                // with c2.
                brush.InterpolationColors = ConstructBlendColors( crStarting, crEnding, vStops );
            }
            
            return brush;
        }
        
        // 绘制渐变直线
        public static LinearGradientBrush CreateLinearBrush(RectangleF r,
            SimpleColor crStarting, SimpleColor crEnding, List<GradientColorStop> vStops,
            double angle,
            double startExtension = 0,
            double endExtension = 0)
        {
            LinearGradientBrush brush = null;
            int nStops = ( vStops == null )? 0 : vStops.Count;

            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }

            // Same flow as the Rectangle overload, but the enlarged rectangle is not rounded.
            r = CalcBoundaryRectangleForLinearGradient( r, angle, startExtension, endExtension );
            
            if (nStops <= 0)
            {
                brush = CreateLinearBrush( r, crStarting, crEnding, angle );
            }
            else
            {
                Color c1 = SimpleColor.ToDotNetColor( crStarting );
                Color c2 = SimpleColor.ToDotNetColor( crEnding );
                
                brush = new LinearGradientBrush( r, c1, c2, (float)angle, false );
                brush.InterpolationColors = ConstructBlendColors( crStarting, crEnding, vStops );
            }
            
            return brush;
        }
        
        // Draw radial gradient
        public static PathGradientBrush CreateRadialBrush(RectangleF r,
                    SimpleColor crStarting, SimpleColor crEnding, List<GradientColorStop> vStops,
                    double hOffset, double vOffset, double boundaryResizeFactor = 1.0)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }
            
        // step 1 - create boundary rectangle
            RectangleF rBoundary = CalcBoundaryRectangle( r, hOffset, vOffset, boundaryResizeFactor );

        // step 2 - create brush
            PathGradientBrush brush = null;
            // The starting colour sits on the boundary and the ending colour at the centre. This
            // matches ConstructBlendColors, because for a path brush position 0 is the outer edge
            // and 1 is the centre.
            Color[]   vSurround = { SimpleColor.ToDotNetColor( crStarting ) };
            
			using (var path = new GraphicsPath())
			{
				// The ellipse is inscribed in the boundary rectangle. With no offsets and a factor
				// of 1.0 it is the circle through r's corners.
				path.AddEllipse(rBoundary);
				brush = new PathGradientBrush(path);
                brush.CenterColor = SimpleColor.ToDotNetColor( crEnding );
                // CenterPoint is the middle of rBoundary, which CalcBoundaryRectangle has already
                // moved by the offsets.
                brush.CenterPoint = new PointF( (rBoundary.Left + rBoundary.Right) / 2.0F, (rBoundary.Top + rBoundary.Bottom) / 2.0F );
                brush.SurroundColors = vSurround;
                // InterpolationColors is set even without stops, which gives just the start colour
                // at 0 and the end colour at 1.
                brush.InterpolationColors = ConstructBlendColors( crStarting, crEnding, vStops );
                
                // The using block disposes the path as the method returns, after the brush has
                // been constructed from it.
                return brush;
            }
        }

        // Draw rectangular gradient
        public static PathGradientBrush CreateRectangularBrush(RectangleF r,
                    SimpleColor crStarting, SimpleColor crEnding, List<GradientColorStop> vStops,
                    double hOffset, double vOffset, double boundaryResizeFactor = 1.0)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }
            
        // step 1 - create boundary rectangle
            RectangleF rBoundary = CalcBoundaryRectangle( r, hOffset, vOffset, boundaryResizeFactor );

        // step 2 - create brush
            PathGradientBrush brush = null;
            Color[]   vSurround = { SimpleColor.ToDotNetColor( crStarting ) };
            
			using (var path = new GraphicsPath())
			{
				// Same as the radial brush, except that the path is the boundary rectangle itself,
				// so colours blend from its edges toward the centre.
				path.AddRectangle(rBoundary);
				brush = new PathGradientBrush(path);
                brush.CenterColor = SimpleColor.ToDotNetColor( crEnding );
                brush.CenterPoint = new PointF( (rBoundary.Left + rBoundary.Right) / 2.0F, (rBoundary.Top + rBoundary.Bottom) / 2.0F );
                brush.SurroundColors = vSurround;
                brush.InterpolationColors = ConstructBlendColors( crStarting, crEnding, vStops );
                
                return brush;
            }
        }

    #endregion


    #region Helper functions

        // Construct blend colors [color,position]
        private static ColorBlend ConstructBlendColors( SimpleColor crStarting, SimpleColor crEnding,
                                                        List<GradientColorStop> vStops )
        {
            ColorBlend blend = new ColorBlend();
            List<float> vPositions = new List<float>();
            List<Color> vColors = new List<Color>();
            
            // Example: stops at Position 25 and 60 give positions [0, 0.25, 0.6, 1] with colours
            // [start, stop1, stop2, end].
            vColors.Add( SimpleColor.ToDotNetColor( crStarting ) );
            vPositions.Add( 0.0F );
            
            int nStops = ( vStops == null )? 0 : vStops.Count;
            for (int i = 0; i < nStops; i++)
            {
                Color crStop = SimpleColor.ToDotNetColor( vStops[i].Color );
                // Stop positions are percentages mapped to 0..1. Stops are added in list order
                // without sorting or clamping, so callers must supply them in ascending order
                // within 0..100.
                float position = (float)( vStops[i].Position / 100.0 );

                vColors.Add( crStop );
                vPositions.Add( position );
            }
            
            vColors.Add( SimpleColor.ToDotNetColor( crEnding ) );
            vPositions.Add( 1.0F );
            
            blend.Positions = vPositions.ToArray();
            blend.Colors = vColors.ToArray();
            
            return blend;
        }

        // Construct center point
        private static PointF ConstructCenterPoint( RectangleF r, double hOffset, double vOffset )
        {
            double dfCenterX = ( r.Left + r.Right ) / 2.0F;
            double dfCenterY = ( r.Top + r.Bottom ) / 2.0F;
            
            // Offsets are percentages of r's size. For example, hOffset 10 on a 50-wide rectangle
            // moves the centre 5 to the right, and negative values move it left or up.
            double dfOffsetX = hOffset / 100.0 * r.Width;
            double dfOffsetY = vOffset / 100.0 * r.Height;
            
            double dfNewCenterX = dfCenterX + dfOffsetX;
            double dfNewCenterY = dfCenterY + dfOffsetY;
            
            return new PointF( (float)dfNewCenterX, (float)dfNewCenterY );
        }

        // Construct surrounding square
        private static RectangleF ConstructSurroundingRect( RectangleF r )
        {
            // Sizes that are not positive return r unchanged. The public builders already filter
            // these out before calling.
            if (r.Width <= 0 || r.Height <= 0)
            {
                return r;
            }
            
            double dfCenterX = ( r.Left + r.Right ) / 2.0F;
            double dfCenterY = ( r.Top + r.Bottom ) / 2.0F;
            
            // The result is a square whose side is r's diagonal, centred on r. Example: a 30 x 40
            // rectangle gives a 50 x 50 square.
            double dfDiag = Math.Sqrt( (double)( r.Width * r.Width + r.Height * r.Height ) );
            
            return new RectangleF( (float)( dfCenterX - dfDiag / 2.0 ), (float)( dfCenterY - dfDiag / 2.0 ),
                                    (float)dfDiag, (float)dfDiag );
        }

        // Create boundary rectangle
        private static RectangleF CalcBoundaryRectangle( RectangleF r, double hOffset, double vOffset,
                                                        double resizeFactor = 1.0 )
        {
            PointF pCenter = UtilGraphic.CalcRectangleFCenter( r );
            RectangleF rSurround = ConstructSurroundingRect( r );
            // The offset is applied to the surrounding square. The square then grows on every side
            // by the larger of the horizontal and vertical shifts and is centred on the shifted
            // point.
            PointF pNewCenter = ConstructCenterPoint( rSurround, hOffset, vOffset );
            
            float dHorz = Math.Abs( pNewCenter.X - pCenter.X );
            float dVert = Math.Abs( pNewCenter.Y - pCenter.Y );
            // Example: a 30 x 40 rectangle gives a 50 x 50 square. hOffset 10 and vOffset -20
            // shift the centre by 5 and 10 in size, so dSpan is 10 and the boundary is 70 x 70
            // around the shifted point.
            float dSpan = Math.Max( dHorz, dVert );
            
            RectangleF boundaryRect = new RectangleF();
            boundaryRect.Width  = rSurround.Width + dSpan * 2;
            boundaryRect.Height = rSurround.Height + dSpan * 2;
            boundaryRect.X = pNewCenter.X - boundaryRect.Width / 2;
            boundaryRect.Y = pNewCenter.Y - boundaryRect.Height / 2;
            
            // A factor other than 1.0, as judged by UtilValue.DoubleValueIdentical, goes to
            // UtilGraphic.ResizeRectangle. A settings percentage of 100 maps to 1.0 and skips the
            // resize.
            if (!UtilValue.DoubleValueIdentical( resizeFactor, 1.0 ))
            {
                return UtilGraphic.ResizeRectangle( boundaryRect, resizeFactor );
            }
            
            return boundaryRect;
        }
        
        // Create boundary rectangle for linear gradient
        private static RectangleF CalcBoundaryRectangleForLinearGradient( RectangleF r, double angle,
                                                                        double startExtension, double endExtension )
        {
            // With no extension the rectangle is returned as is, which also spares the Rectangle
            // overload a rounding step.
            if (UtilValue.IsZero( startExtension ) && UtilValue.IsZero( endExtension ))
            {
                return r;
            }
            
            float    left  = r.X,
                        up    = r.Y, 
                        width = r.Width, 
                        height = r.Height;
            
            // The angle's quadrant decides whether the start or the end extension moves the left
            // and top edges. Width and height always use the sum of both extensions. Angles below
            // 0 or above 360 match no branch and leave r unchanged.
            if (angle >= 0.0 && angle <= 90.0)
            {
                left  = UtilGraphic.ExtentRectangleLeftSide( r, startExtension );
                up    = UtilGraphic.ExtentRectangleUpSide( r, startExtension );
                width = UtilGraphic.ExtentRectangleRightSide( r, startExtension + endExtension );
                height = UtilGraphic.ExtentRectangleDownSide( r, startExtension + endExtension );
            }
            else if (angle > 90.0 && angle <= 180.0)
            {
                left  = UtilGraphic.ExtentRectangleLeftSide( r, endExtension );
                up    = UtilGraphic.ExtentRectangleUpSide( r, startExtension );
                width = UtilGraphic.ExtentRectangleRightSide( r, startExtension + endExtension );
                height = UtilGraphic.ExtentRectangleDownSide( r, startExtension + endExtension );
            }
            else if (angle > 180.0 && angle <= 270.0)
            {
                left  = UtilGraphic.ExtentRectangleLeftSide( r, endExtension );
                up    = UtilGraphic.ExtentRectangleUpSide( r, endExtension );
                width = UtilGraphic.ExtentRectangleRightSide( r, startExtension + endExtension );
                height = UtilGraphic.ExtentRectangleDownSide( r, startExtension + endExtension );
            }
            else if (angle > 270.0 && angle <= 360.0)
            {
                left  = UtilGraphic.ExtentRectangleLeftSide( r, startExtension );
                up    = UtilGraphic.ExtentRectangleUpSide( r, endExtension );
                width = UtilGraphic.ExtentRectangleRightSide( r, startExtension + endExtension );
                height = UtilGraphic.ExtentRectangleDownSide( r, startExtension + endExtension );
            }
            
            return new RectangleF( left, up, width, height );
        }

        // Create boundary rectangle for linear gradient
        private static Rectangle CalcBoundaryRectangleForLinearGradient( Rectangle r, double angle,
                                                                        double startExtension, double endExtension )
        {
            // Checked again here so an unextended integer rectangle skips the float round trip.
            if (UtilValue.IsZero( startExtension ) && UtilValue.IsZero( endExtension ))
            {
                return r;
            }
            
            // Rectangle.Round rounds each float coordinate and size to the nearest integer.
            return Rectangle.Round( CalcBoundaryRectangleForLinearGradient( (RectangleF)r, angle, startExtension, endExtension ) );
        }

    #endregion
    }
}

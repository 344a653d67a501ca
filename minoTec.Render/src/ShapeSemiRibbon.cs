/*
 * Describes a ribbon shape whose rectangle has a V-shaped notch cut into one vertical side,
 * pointing inward at mid-height; a horizontal direction chooses the side. The stored tip size is
 * relative to the height. PhysicalRibbonTipSize turns it into a notch depth clamped to the width,
 * and the static ConstructOutlinePoints builds the five-point outline from that depth. Flips and
 * direction changes rebuild the outline through the Direction setter and then refresh the shadow
 * resource.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Semi rounded ribbon
    /// </summary>
    public class ShapeSemiRibbon : ShapeRibbon
    {
        /// <summary>
        /// By default the notch is on the right edge.
        /// </summary>
        public const HorizontalDirection DefaultDirection = HorizontalDirection.Right;

        private HorizontalDirection _direction;

        #region Properties
        public HorizontalDirection Direction
        {
            get { return _direction; }
            // Setting the direction rebuilds the outline points immediately but does not refresh
            // the shadow; SetDirection and FlipShape add that step.
            set { _direction = value; UpdateOutlinePoints(); }
        }

        public override double PhysicalRibbonTipSize 
		{ 
			get 
			{
				// Example: a tip size of 0.25 on a box 40 high gives 10. If the box were only 8
				// wide, the depth would be clamped to 8.
				double size = RibbonTipSize * _rect.Height;

                UtilValueRange.ClampDouble(ref size, 0, _rect.Width);

				return size;
			}
		}
       
        #endregion

        #region Construction and Destruction
        public ShapeSemiRibbon() :
            base()
        {
            _type = (int)ShapeType.SemiRibbon;
            _direction = DefaultDirection;
        }
        #endregion

        #region Roundness Control
        /// <summary>
        /// Set the direction of the ribbon tip
        /// </summary>
        public void SetDirection(HorizontalDirection direction)
        {
            this.Direction = direction;
            UpdateShapeEffectResource(ShapeSettingsType.Shadow);
        }
        #endregion

        #region Internal or Protected Methods
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts) 
        {
            // The instance version supplies the current depth and direction to the static builder.
            ConstructOutlinePoints(r, PhysicalRibbonTipSize, Direction, pts);
        }
        #endregion


        #region IClone Members

        public override object Clone()
        {
            ShapeSemiRibbon shape = new ShapeSemiRibbon();
            
            shape.SetData(_rect);
            // The relative tip size is copied as is; the depth follows from it and the clone's box
            // whenever the outline is built.
            shape.RibbonTipSize = this.RibbonTipSize;
            // flip args
            shape.Direction = this.Direction;

            shape.CopyCommonDataFrom(this);

            // update polygon points
            shape.UpdateRoundCornerPoints();

            return shape;
        }

		public override IShape CloneWithoutEffectResources()
		{
			ShapeSemiRibbon shape = new ShapeSemiRibbon();

			shape.SetData(_rect);
			shape.RibbonTipSize = this.RibbonTipSize;
			// flip args
			shape.Direction = this.Direction;

			shape.CopyCommonDataWithoutEffectFrom(this);

			return shape;
		}
        #endregion

        #region Measurement
        public override double CalcArea()
        {
            double area = AreaMeasurementHelper.CalcAreaForRect(_rect);

            // The notch is a triangle whose base is the full height and whose height is the depth.
            // For a 100 by 40 box with depth 10, the area is 4000 - 200 = 3800.
            double areaOfTri = _rect.Height * this.PhysicalRibbonTipSize / 2;

            return area - areaOfTri;
        }
        #endregion

        #region IRibbon Members

        public override bool SetPhysicalRibbonTipSize(double physicalSize)
        {
            bool success = false;
            // Returns false and leaves the tip size unchanged when the box has no positive height,
            // because no relative size can be derived.
            if (_rect.Height > 0)
            {
                this.RibbonTipSize = CalcRibbonTipSize(_rect, physicalSize);

                success = true;
            }

            return success;
        }

		#endregion


		#region IShape Members

        public override void FlipShape(FlipResult flip)
        {
            // UtilFlip.HorizontalFlip maps the direction for the given flip. Assigning through
            // Direction rebuilds the outline before the shadow is refreshed.
            Direction = UtilFlip.HorizontalFlip(_direction, flip);
            UpdateShapeEffectResource(ShapeSettingsType.Shadow);
        }
        #endregion

        
        public static void ConstructOutlinePoints(RectangleF r, double physicalRibbonTipSize,
            HorizontalDirection direction, List<PointF> pts)
        {
            // A null list is ignored. Otherwise the caller's list is cleared and refilled in
            // place.
            if (pts == null) return;

            // clear
            pts.Clear();

            double center = (r.Top + r.Bottom) / 2.0f;

            // Points run clockwise on screen. For Left, the notch vertex sits between the
            // bottom-left and top-left corners at the given depth from the left edge; otherwise it
            // sits between the top-right and bottom-right corners.
            if (direction == HorizontalDirection.Left)
            {
                UtilArray.AddPoint(pts, r.Left, r.Top);
                UtilArray.AddPoint(pts, r.Right, r.Top);
                UtilArray.AddPoint(pts, r.Right, r.Bottom);
                UtilArray.AddPoint(pts, r.Left, r.Bottom);
                UtilArray.AddPoint(pts, r.Left + physicalRibbonTipSize, center);

            }
            else
            {
                UtilArray.AddPoint(pts, r.Left, r.Top);
                UtilArray.AddPoint(pts, r.Right, r.Top);
                UtilArray.AddPoint(pts, r.Right - physicalRibbonTipSize, center);
                UtilArray.AddPoint(pts, r.Right, r.Bottom);
                UtilArray.AddPoint(pts, r.Left, r.Bottom);
            }
        }

        /// <summary>
        /// Calculate ribbon tip size in shape.
        /// </summary>
        /// <param name="rBox">The bound rectangle of shape.</param>
        /// <param name="physicalSize">The physical size for ribbon tip.
        /// </param>
        /// <returns>The normalized size for ribbon tip size.</returns>
        public static double CalcRibbonTipSize(RectangleF rBox, double physicalSize)
        {
            double tipSize = 0;

            // The physical size is clamped to the width first, mirroring the clamp in
            // PhysicalRibbonTipSize. Example: 10 on a 100 by 40 box gives 0.25, which is then
            // limited to MaxRibbonTipSize. A box with no positive height returns 0.
            UtilValueRange.ClampDouble(ref physicalSize, 0, rBox.Width);

            if (rBox.Height > 0)
            {
                tipSize = physicalSize / rBox.Height;

                UtilValueRange.ClampDouble(ref tipSize, 0, ShapeSemiRibbon.MaxRibbonTipSize);
            }

            return tipSize;
        }
    }
}

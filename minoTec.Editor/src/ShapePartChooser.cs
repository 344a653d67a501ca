using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Finds which control point or frame edge of a shape is under the cursor. All inputs are in
    /// image space. Init must be called before any hit test, because the buffer needs the
    /// converter.
    /// </summary>
    public class ShapePartChooser
    {
        #region Constructor
        public ShapePartChooser(ControlPointManager controlPointManager)
        {
            _controlPointManager = controlPointManager;
            // One transformer is reused across calls, so this object is not meant for concurrent
            // use.
            _transformer = new SimpleTransformer();
        }
        public void Init(IImageSpaceConverter imageSpaceConverter)
        {
            _imageSpaceConverter = imageSpaceConverter;
        }
        #endregion Constructor

        // given that current shape has been identified, by the shape user is ready to start editing
        // when a single point was indentified as control point
        // xImage, yImage is in Image Space
        public ControlPoint ChooseControlPointAt(IShape shape, float xImage, float yImage)
        {
            if (_controlPointManager.ControlPoints == null)
            {
                return null;
            }

            float buffer = Settings.GetInstance().ControlPointSize;
            // The control point size is set in view pixels. Here it is turned into image units.
            // For example, 6 px at 2x zoom gives 3, and at 0.4x zoom
            // gives 15.
            buffer = (float)_imageSpaceConverter.DistanceViewToImage(buffer);

            if (shape.InRotation)
            {
                return ChooseControlPointWithRotation(shape, xImage, yImage, buffer);
            }
            else
            {
                return ChooseControlPointWithoutRotation(shape, xImage, yImage, buffer);
            }
        }
        public bool HitTestBodyFrame(IShape shape, float xImage, float yImage)
        {
            // Shapes with no body box have no frame, so they can never be hit.
            if (shape == null || !shape.HasBodyBox)
            {
                return false;
            }

            float buffer = Settings.GetInstance().ControlPointSize;
            buffer = (float)_imageSpaceConverter.DistanceViewToImage(buffer);

            if (shape.InRotation)
            {
                return HitTestBodyFrameWithRotation(shape, xImage, yImage, buffer);
            }
            else
            {
                return HitTestBodyFrameWithoutRotation(shape, xImage, yImage, buffer);
            }

        }
        /// <summary>
        /// Same frame test for a plain rectangle that is not rotated, such as a multi-selection
        /// box.
        /// </summary>
        public bool HitTestBodyFrame(RectangleF r, float xImage, float yImage)
        {
            float buffer = Settings.GetInstance().ControlPointSize;
            buffer = (float)_imageSpaceConverter.DistanceViewToImage(buffer);

            return HitTester.HitTestFrame(r, new PointF(xImage, yImage), buffer);

        }
        #region Private Procedure
        private ControlPoint ChooseControlPointWithRotation(IShape shape, float xImage, float yImage, float buffer)
        {
            ControlPoint foundPoint = null;

            // the shape is inrotation, need to calculates relative offset to control pint relative to neighter clock direction
            PointF center = shape.Center;

            // first, both center and xImage,yImage are transformed clock wise by angle of shape's rotation
            PointF xyNew = new PointF(xImage, yImage);
            // Instead of rotating the shape, the cursor is rotated back by the shape's angle
            // around its center. After that, the unrotated geometry can be tested.
            _transformer.Init(0 - shape.Rotation, center.X, center.Y);
            _transformer.TransformPointAroundCenter(ref xyNew);

            // second, control points are transformed around the center by the new axis
            foreach (ControlPoint point in _controlPointManager)
            {
                if (IsControlPointSelectable(point, shape))
                {
                    float xp = point.X;
                    float yp = point.Y;
                    // The control point is mapped into the same center-based frame as the rotated
                    // cursor before the distance check.
                    UtilGraphic.RelateToPoint(ref xp, ref yp, center);

                    // check position
                    if (UtilGraphic.IsPointWithinBuffer(xp, yp, buffer, xyNew.X, xyNew.Y))
                    {
                        foundPoint = point;
                        break;
                    }
                }
            }

            return foundPoint;
        }
        /// <summary>
        /// The plain test compares the raw control point positions with the cursor.
        /// </summary>
        public ControlPoint ChooseControlPointWithoutRotation(IShape shape, float xImage, float yImage, float buffer)
        {
            ControlPoint foundPoint = null;

            foreach (ControlPoint point in _controlPointManager)
            {
                if (!IsControlPointSelectable(point, shape))
                {
                    continue;
                }

                if (UtilGraphic.IsPointWithinBuffer(point.X, point.Y, buffer, xImage, yImage))
                {
                    foundPoint = point;
                    break;
                }
            }

            return foundPoint;

        }
        private bool HitTestBodyFrameWithRotation(IShape shape, float xImage, float yImage, float buffer)
        {
            PointF center = shape.Center;
            PointF cursorPoint= new PointF(xImage, yImage);
            _transformer.Init(0 - shape.Rotation, center.X, center.Y);
            _transformer.TransformPointAroundCenter(ref cursorPoint);

            RectangleF bodyBox = shape.BodyBox;
            // The body box is re-expressed relative to the center, to match the back-rotated
            // cursor.
            UtilGraphic.RelateToPoint(ref bodyBox, center);

            return HitTester.HitTestFrame(bodyBox, cursorPoint, buffer);
        }
        private bool HitTestBodyFrameWithoutRotation(IShape shape, float xImage, float yImage, float buffer)
        {
            return HitTester.HitTestFrame(shape.BodyBox, new PointF(xImage, yImage), buffer);
        }
        private bool IsControlPointSelectable(ControlPoint controlPoint, IShape shape)
        {
            if (controlPoint == null || shape == null)
            {
                return false;
            }

            // procedure for linear dimension, if the x2y2 point is not present (becasue of 
            // no witness line), the user can not select it.
            ShapeLinearDimension dime = shape as ShapeLinearDimension;
            // A linear dimension with no witness line does not show its x2y2 point, so that point
            // must not be picked.
            if (dime != null && 
                controlPoint.Type == ControlPointType.WitnessLinePoint &&
                dime.HasWitnessLine == false)
            {
                return false;
            }
            
            // procedure for normal case
            return true;
        }
        #endregion Private Procedure

        #region Private Var
        private ControlPointManager _controlPointManager;
        private IImageSpaceConverter _imageSpaceConverter;
        private SimpleTransformer _transformer;
        #endregion Private Var
    }
}

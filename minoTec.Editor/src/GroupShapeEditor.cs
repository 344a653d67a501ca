/*
 * Edits a group of shapes. It draws the selection frame around the group's body box in view
 * coordinates, allows normalization only for corner control points, and during a drag draws a
 * temporary copy of the group with the move or control-point change applied, leaving the real
 * group unchanged.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class GroupShapeEditor : ShapeEditor
    {
        protected override void DrawFrame(Graphics g)
        {
            var frame = GetBodyBox();
            frame = CoordConverterHelper.Image2View(_imageSpaceConverter, frame);

            _selectedShapeDrawer.DrawFrame(g, frame);
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (!_supportBoundary) 
                return;

            var bodyBox = GetBodyBox();
            bodyBox = CoordConverterHelper.Image2View(_imageSpaceConverter, bodyBox);

            var center = CoordConverterHelper.Image2View(_imageSpaceConverter, _shape.Center);
            // The box is made relative to the shape's center in view space before drawing the
            // transformed frame.
            UtilGraphic.RelateToPoint(ref bodyBox, center);

            _selectedShapeDrawer.DrawFrame(g, bodyBox);
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // Only support normalization process when the current control point is corner
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        public override void DrawShapeDragged(Graphics g)
        {
            if (!_dragShape.IsMoved)
                return;

            // The copy exists only for this preview. It is disposed after drawing, and the
            // original group is not changed here.
            using (IShape copy = CreateShapeCopy(_shape as ShapeGroup))
            {
                if(copy == null)
                    return;

                if (_dragShape.DragOperation == DragOperation.MoveWhole)
                {
                    MoveShape(copy);
                }
                else
                {
                    MoveControlPoint(copy, _currentControlPoint);
                }
                copy.Draw(g, _imageSpaceConverter);
            }	
        }

        private IShape CreateShapeCopy(ShapeGroup shape)
        {
            if (shape == null)
                return null;

            ShapeGroup copy = new ShapeGroup();

            // Auto update stays suspended while children, common data and the box are set. It is
            // resumed only at the end, once the copy is complete.
            copy.SuspendAutoUpdate();
			
			if (shape.Count > 0)
			{
			    foreach (ChildShapeInfo item in shape)
			    {
			        // For special shapes like image, we use dummy shape rather than
			        // copying the image shape in other case memory issue may occur
			        ChildShapeInfo childcopy = new ChildShapeInfo();
			        // The dummy keeps only the child's rotation. Other children are copied without
			        // their effect resources.
			        if (SpecialShapeHelper.IsSpecialShape(item.Shape))
			        {
			            childcopy.Shape = SpecialShapeHelper.CreateDummyShape(item.Shape);
			            childcopy.Rotation = item.Rotation;
			        }
			        else
			        {
			            childcopy.CopyWithoutEffectResourcesFrom(item);
			        }
			        copy.AddShape(childcopy);
			    }
			}

			// Copy common data
			copy.CopyCommonDataFrom(shape);

            // Copy specific data
            copy.Rotation = shape.Rotation;
            // The body box is copied after the children, so the preview frame matches the original
            // group.
            copy.BodyBox = shape.BodyBox;
            // The copy gets this editor's picture box, not the source group's.
            copy.PicBox = _picBox;
			
            copy.ResumeAutoUpdate();

            return copy;
        }
    }
}

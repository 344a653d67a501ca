/*
 * Combines child shapes into one shape whose body box is the union of each child's rotated
 * extents, and passes group-level changes on to the children. While auto-update is on, adding a
 * child recomputes the box, setting Rotation turns every child around the group center by the
 * change in angle, and setting BodyBox rescales every child from the old box to the new one.
 * Drawing walks the children from last to first in one of three ways: each child alone, outlines
 * in shared line layers, or each child handed this group as its body drawer so fill and text cover
 * the group's extents. The clone methods suspend auto-update while adding children, then copy the
 * box once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    ///  使shape图形组合
    /// </summary>
    public class ShapeGroup : Shape, IEnumerable<ChildShapeInfo>, IShapeBodyDrawer
    {
        /// <summary>
        /// Each entry pairs a child with the rotation recorded when it was added; GetShapeBodyBox
        /// uses that stored rotation, not the child's current one, when it measures extents.
        /// </summary>
        List<ChildShapeInfo> _childShapes;
        /// <summary>
        /// When false, adding children or setting Rotation/BodyBox only stores values: the box is
        /// not recomputed and children are not moved or resized.
        /// </summary>
        bool _autoUpdate;

        public override double Rotation
        {
            get { return _rotation; }
            set
            {
                // The old angle is kept so children turn only by the difference. Going from 30 to
                // 75 rotates each child by 45; the new value is clamped before the difference is
                // taken.
                var oldRotation = _rotation;
                _rotation = value;
                UtilValueRange.ClampAngle(ref _rotation);
                if (_autoUpdate)
                {
                    UpdateChildShapesRotation(oldRotation, _rotation);
                }
            }
        }

        public override RectangleF BodyBox
        {
            get { return _rect; }
            set
            {
                // The previous box is needed as the source rectangle for scaling each child into
                // the new box.
                var old = _rect;
                _rect = value;
                if (_autoUpdate)
                {
                    UpdateChildShapesSize(old, _rect);
                }
            }
        }

        public override PointF Center
        {
            // Derived from _rect on every read, so it follows BodyBox changes and is the pivot for
            // child rotation.
            get { return UtilGraphic.CalcRectangleFCenter(_rect); }
        }

        public override IPicBox PicBox
        {
            set
            {
                // The new picture box goes to every child that has a shape; entries with a null
                // shape are skipped.
                _picBox = value;
                foreach (var item in _childShapes)
                {
                    if (null != item.Shape)
                    {
                        item.Shape.PicBox = value;
                    }
                }
            }
        }

        public IShape this[int index]
        {
            get
            {
                // The getter throws for an out-of-range index, but the setter goes through
                // SetShape, which ignores a null shape or a bad index without error.
                return _childShapes[index].Shape;
            }

            set
            {
                SetShape(value, index);
            }
        }

        public int Count
        {
            get
            {
                if (null != _childShapes)
                {
                    return _childShapes.Count;
                }
                else
                {
                    return 0;
                }
            }
        }
        public OutlineSettings LineSettings
        {
            get
            {
                return _styleSettings.LineSettings;
            }
        }


        #region 构造、复制、析构
        public ShapeGroup()
        {
            // Auto-update starts on, so each child added after construction grows the box straight
            // away.
            _type = (int)ShapeType.Group;
            _childShapes = new List<ChildShapeInfo>();
            _autoUpdate = true;
        }

        /// <summary>
        /// The _disposed guard makes repeat calls do nothing. Children are disposed only when
        /// disposing is true and only if they derive from Shape; the list is emptied afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            base.Dispose(disposing);

            if (disposing)
            {
                foreach (var item in _childShapes)
                {
                    var temp = item.Shape as Shape;
                    if (null != temp)
                    {
                        temp.Dispose();
                    }
                }
                _childShapes.Clear();
            }

            _disposed = true;
        }

        public override object Clone()
        {
            ShapeGroup clone = new ShapeGroup();
            // Suspending stops each AddShape from recomputing the box. Because auto-update is
            // still off when BodyBox is set below, the cloned children are not rescaled. Resuming
            // does not recompute anything.
            clone.SuspendAutoUpdate();

            if (Count > 0)
            {
                foreach (var item in _childShapes)
                {
                    // Each entry is cloned through ChildShapeInfo, so the stored original rotation
                    // carries over to the copy.
                    ChildShapeInfo shapeNew = item.Clone() as ChildShapeInfo;
                    clone.AddShape(shapeNew);
                }
            }

            clone.CopyCommonDataFrom(this);
            clone.BodyBox = _rect;

            clone.ResumeAutoUpdate();

            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeGroup clone = new ShapeGroup();
            clone.SuspendAutoUpdate();

            if (Count > 0)
            {
                foreach (var item in _childShapes)
                {
                    // Same sequence as Clone, but the children and the common data are copied
                    // without effect resources.
                    ChildShapeInfo shapeNew = item.CloneWithoutEffectResources();
                    clone.AddShape(shapeNew);
                }
            }

            clone.CopyCommonDataWithoutEffectFrom(this);
            clone.BodyBox = _rect;

            clone.ResumeAutoUpdate();

            return clone;
        }

        #endregion

        #region 绘制

        public override void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Group rendering picks one of two joint paths by whether the group counts as a line
            // shape; otherwise each child draws itself independently.
            if (_styleSettings.MiscSettings.GroupRendering == GroupRenderingType.Yes)
            {
                if (ShapeTypeInfo.IsLineShape(this))
                {
                    DrawChildShapesOutline(g, imageSpaceConverter);
                }
                else
                {
                    DrawChildShapesWithCustomBodyDrawer(g, imageSpaceConverter);
                }
            }
            else
            {
                DrawChildShapes(g, imageSpaceConverter);
            }
        }

        /// <summary>
        /// Children and the group box are shifted by the same delta, so the box still encloses its
        /// children without being recomputed.
        /// </summary>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            for (var i = 0; i < _childShapes.Count; ++i)
            {
                var item = _childShapes[i];
                TranslateShape(item, xDelta, yDelta);
            }

            UtilGraphic.TranslateRectangle(ref _rect, xDelta, yDelta);
        }

        #endregion

        #region 图像资源创建、删除

        /// <summary>
        /// The base resources are refreshed first, then each child's; entries without a shape are
        /// skipped. The three methods below follow the same pattern.
        /// </summary>
        public override void UpdateResource()
        {
            base.UpdateResource();

            foreach (var item in _childShapes)
            {
                if (null != item.Shape)
                {
                    item.Shape.UpdateResource();
                }
            }
        }

        public override void UpdateFilterResource()
        {
            base.UpdateFilterResource();

            foreach (var item in _childShapes)
            {
                if (null != item.Shape)
                {
                    item.Shape.UpdateFilterResource();
                }
            }
        }

        public override void UpdateShadowResource()
        {
            base.UpdateShadowResource();

            foreach (var item in _childShapes)
            {
                if (null != item.Shape)
                {
                    item.Shape.UpdateShadowResource();
                }
            }
        }

        public override void UpdateGlowResource()
        {
            base.UpdateGlowResource();

            foreach (var item in _childShapes)
            {
                if (null != item.Shape)
                {
                    item.Shape.UpdateGlowResource();
                }
            }
        }

        #endregion

        #region 其他函数

        /// <summary>
        /// The child's current rotation is stored as its original rotation and is used when the
        /// group extents are measured.
        /// </summary>
        public void AddShape(IShape shape)
        {
            if (null != shape)
            {
                var item = new ChildShapeInfo();
                item.Shape = shape;
                item.Rotation = shape.Rotation;

                _childShapes.Add(item);

                if (_autoUpdate)
                {
                    UpdateGroupInfo();
                }
            }
        }
        /// <summary>
        /// Stores the rotation the caller supplies in place of the shape's own, so extents are
        /// measured at that angle.
        /// </summary>
        public void AddShape(IShape shape, double orgRotation)
        {
            if (null != shape)
            {
                var item = new ChildShapeInfo();
                item.Shape = shape;
                item.Rotation = orgRotation;

                _childShapes.Add(item);

                if (_autoUpdate)
                {
                    UpdateGroupInfo();
                }
            }
        }

        public void AddShape(IShape shape, double orgRotation, PointF ptCenter)
        {
            if (null != shape)
            {
                var item = new ChildShapeInfo();
                item.Shape = shape;
                item.Rotation = orgRotation;

                _childShapes.Add(item);

                if (_autoUpdate)
                {
                    UpdateGroupInfo();
                }
            }
        }

        /// <summary>
        /// The entry is added as given; its stored rotation feeds the box update.
        /// </summary>
        public void AddShape(ChildShapeInfo info)
        {
            if (null != info)
            {
                _childShapes.Add(info);

                if (_autoUpdate)
                {
                    UpdateGroupInfo();
                }
            }
        }

        /// <summary>
        /// Replaces the whole entry, so the stored rotation is reset to the new shape's current
        /// rotation.
        /// </summary>
        public void SetShape(IShape shape, int index)
        {
            if (null != shape && index >= 0 && index < Count)
            {
                var item = new ChildShapeInfo();
                item.Shape = shape;
                item.Rotation = shape.Rotation;

                _childShapes[index] = item;

                if (_autoUpdate)
                {
                    UpdateGroupInfo();
                }
            }
        }

        /// <summary>
        /// Recomputes the box even when auto-update is suspended; with no children this leaves an
        /// empty rectangle at the origin.
        /// </summary>
        public void Clear()
        {
            _childShapes.Clear();

            UpdateGroupInfo();
        }

        /// <summary>
        /// Extents are measured at the child's stored original rotation.
        /// </summary>
        public RectangleF GetShapeBodyBox(int index)
        {
            return UtilShape.CalcBodyBoxExtentsWithRotation(_childShapes[index].Shape, _childShapes[index].Rotation);
        }

        public IShape GetShape(int index)
        {
            return _childShapes[index].Shape;
        }

        public double GetShapeOriginalRotation(int index)
        {
            return _childShapes[index].Rotation;
        }

        public ChildShapeInfo GetShapeInfo(int index)
        {
            return _childShapes[index];
        }

        public void SuspendAutoUpdate()
        {
            _autoUpdate = false;
        }

        /// <summary>
        /// Only re-enables updates. Changes made while suspended are not applied afterwards, so a
        /// caller that added children must set BodyBox itself, as the clone methods do.
        /// </summary>
        public void ResumeAutoUpdate()
        {
            _autoUpdate = true;
        }

        void UpdateGroupInfo()
        {
            UpdateBodyBox();
        }

        /// <summary>
        /// 计算外接矩形
        /// </summary>
        void UpdateBodyBox()
        {
            // An empty group gets a zero rectangle rather than keeping its last box.
            if (_childShapes.Count <= 0)
            {
                _rect = new RectangleF();
                return;
            }

            int count = _childShapes.Count;
            // Starts from the first child's extents and folds in each further child, so a single
            // child's extents become the group box.
            _rect = GetShapeBodyBox(0);
            for (int i = 1; i < count; ++i)
            {
                RectangleF rect = GetShapeBodyBox(i);
                _rect = UtilGraphic.UnionRectangle(_rect, rect);
            }
        }

        void TranslateShape(ChildShapeInfo item, float xDelta, float yDelta)
        {
            item.Shape.TranslateShape(xDelta, yDelta);
        }

        #endregion

        #region 结合Group统一变换子图形 1

        void UpdateChildShapesRotation(double rotationOld, double rotationNew)
        {
            foreach (var item in _childShapes)
            {
                UpdateChildShapeRotation(item, rotationOld, rotationNew);
            }
        }

        void UpdateChildShapeRotation(ChildShapeInfo childShape, double rotationOld, double rotationNew)
        {
            IShape item = childShape.Shape;

            // The center comes from _rect, which rotation does not change, so every child turns
            // around the same point.
            PointF ptCenterShape = this.Center;

            // Only the delta is applied: going from 75 back to 30 rotates each child by -45.
            UtilShapeOperation.RotateShapeAroundPoint(item, ptCenterShape, (rotationNew - rotationOld));
        }

        /// <summary>
        /// Maps fractions of the group box to absolute coordinates: with X=10 and Width=40, a
        /// fraction of 0.5 gives x=30.
        /// </summary>
        PointF CalcActualPosition(double xCenterInGroupBox, double yCenterInGroupBox)
        {
            double x = xCenterInGroupBox * _rect.Width + _rect.X;
            double y = yCenterInGroupBox * _rect.Height + _rect.Y;

            return new PointF((float)x, (float)y);
        }

        #endregion

        #region 结合Group统一变换子图形 2

        void UpdateChildShapesSize(RectangleF rOld, RectangleF rNew)
        {
            foreach (var childShape in _childShapes)
            {
                // Children whose rotation matches the group's can be scaled in the group's
                // unrotated frame directly; the others need their own size rescaled.
                if (IsChildShapeSameRotationWithGroup(childShape.Shape))
                {
                    //1) Child shape is same rotated with Group: 直接变换
                    UpdateChildShapeSize1(childShape, rOld, rNew);
                }
                else
                {
                    //2) or not: 先摆正位置、size变换后再换回去
                    UpdateChildShapeSize2(childShape, rOld, rNew);
                }
            }
        }
        /// <summary>
        /// The child is turned back around the old center so its box lines up with the group's
        /// axes. It is then scaled into the new box and turned again by the group angle around the
        /// new center. Using the new center for that last step places the child inside the resized
        /// group.
        /// </summary>
        void UpdateChildShapeSize1(ChildShapeInfo childShape, RectangleF rGroupOld, RectangleF rGroupNew)
        {
            IShape shape = childShape.Shape;

            PointF ptCenterOld = UtilGraphic.CalcRectangleFCenter(rGroupOld);
            PointF ptCenterNew = UtilGraphic.CalcRectangleFCenter(rGroupNew);

            //shape 回转0度, 不变换rotation属性
            UtilShapeOperation.RotateShapeAroundPoint(shape, ptCenterOld, -(_rotation));

            //获取不考虑旋转的shape外接box
            RectangleF rOrgShapeBox = UtilShape.GetShapeOriginalBodyBox(shape);
            // The unrotated child box is scaled from the old group rectangle to the new one before
            // it is written back to the shape.
            UtilGraphic.ScaleWithRectangle(rGroupOld, rGroupNew, ref rOrgShapeBox);

            ShapeDataUpdater.UpdateShapeWithBodyBox(shape, rOrgShapeBox);

            //shape 回原样
            UtilShapeOperation.RotateShapeAroundPoint(shape, ptCenterNew, _rotation);
        }

        /// <summary>
        /// The child's center is moved through the group's unrotated frame: it is rotated back
        /// around the old center, scaled, then rotated forward around the new center. Its size is
        /// rescaled separately, and it is rebuilt unrotated at that center before its own rotation
        /// is put back.
        /// </summary>
        void UpdateChildShapeSize2(ChildShapeInfo childShape, RectangleF rGroupOld, RectangleF rGroupNew)
        {
            IShape shape = childShape.Shape;

            PointF ptCenterOld = UtilGraphic.CalcRectangleFCenter(rGroupOld);
            PointF ptCenterNew = UtilGraphic.CalcRectangleFCenter(rGroupNew);

            PointF ptCenter = shape.Center;
            UtilGraphic.RotatePointInDegree(ptCenterOld, ref ptCenter, -_rotation);
            UtilGraphic.ScaleWithRectangle(rGroupOld, rGroupNew, ref ptCenter);
            UtilGraphic.RotatePointInDegree(ptCenterNew, ref ptCenter, _rotation);

            double xWidth, yHeight;
            RescaleChildShapeSize(rGroupOld, rGroupNew, shape, out xWidth, out yHeight);

            double rot = shape.Rotation;

            // Turning the child back by its own rotation lets an unrotated box be applied; the new
            // box is centered on the computed point regardless of where this rotation leaves the
            // shape.
            UtilShapeOperation.RotateShapeAroundPoint(shape, ptCenterOld, -rot);

            RectangleF rect = UtilGraphic.CreateRectangleFAtCenter(ptCenter, (float)xWidth, (float)yHeight);

            ShapeDataUpdater.UpdateShapeWithBodyBox(shape, rect);

            // The child's rotation is restored around its new center, so the child keeps its angle
            // within the group.
            UtilShapeOperation.RotateShapeAroundPoint(shape, ptCenter, rot);
        }

        /// <summary>
        /// xRatio and yRatio are the group's relative growth, and the factors weight them by the
        /// child's angle relative to the group. At 0 degrees, width scales by 1+xRatio and height
        /// by 1+yRatio. At 90 degrees the roles swap, so a group doubled in width (xRatio=1)
        /// doubles the child's height. At 45 degrees with xRatio=1 and yRatio=0, both sides grow by
        /// about 1.707.
        /// </summary>
        void RescaleChildShapeSize(RectangleF rGroupOld, RectangleF rGroupNew, IShape shape, out double width, out double height)
        {
            RectangleF rOrgShapeBox = UtilShape.GetShapeOriginalBodyBox(shape);

            double xRatio = (rGroupNew.Width - rGroupOld.Width) / rGroupOld.Width;
            double yRatio = (rGroupNew.Height - rGroupOld.Height) / rGroupOld.Height;

            //Shape起点到终点与x轴方向的夹角
            double rotationRadian = UnitConverter.Degree2Radian(shape.Rotation - _rotation);

            double xFactor = Math.Abs(Math.Cos(rotationRadian));
            double yFactor = Math.Abs(Math.Sin(rotationRadian));

            width = rOrgShapeBox.Width * (1 + xFactor * xRatio) * (1 + yFactor * yRatio);
            height = rOrgShapeBox.Height * (1 + yFactor * xRatio) * (1 + xFactor * yRatio);
        }

        bool IsChildShapeSameRotationWithGroup(IShape shape)
        {
            return UtilValue.DoubleValueIdentical(_rotation, shape.Rotation);
        }
        #endregion

        #region 绘制辅助

        /// <summary>
        /// Children are drawn from last to first, so index 0 is drawn last, over the others.
        /// </summary>
        void DrawChildShapes(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            for (int i = _childShapes.Count - 1; i >= 0; --i)
            {
                _childShapes[i].Shape.Draw(g, imageSpaceConverter);
            }
        }

        /// <summary>
        /// Each child receives this group as its IShapeBodyDrawer, so DrawBody below can supply the
        /// body fill.
        /// </summary>
        void DrawChildShapesWithCustomBodyDrawer(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            for (int i = _childShapes.Count - 1; i >= 0; --i)
            {
                _childShapes[i].Shape.Draw(g, imageSpaceConverter, this);
            }
        }

        /// <summary>
        /// All shadows and glows are drawn first, so none covers a line. Each line layer is then
        /// drawn for every child before the next layer starts, and the layer count comes from the
        /// group's settings, not the children's.
        /// </summary>
        void DrawChildShapesOutline(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            int totalLineLayers = ShapeLineSettingsHelper.TotalLineLayers(this);
            int count = _childShapes.Count;

            //绘制shadow、glow
            for (int i = count - 1; i >= 0; --i)
            {
                _childShapes[i].Shape.DrawShadowAndGlow(g, imageSpaceConverter);
            }

            for (int layer = 0; layer < totalLineLayers; ++layer)
            {
                for (int i = count - 1; i >= 0; --i)
                {
                    _childShapes[i].Shape.DrawWithStyleLayer(g, imageSpaceConverter, layer);
                }
            }
        }

        /// <summary>
        /// Only the Stretch and Tile modes draw anything. In Stretch, a missing drawer means
        /// nothing is drawn; in Tile, the brush is disposed once the rectangle is filled.
        /// </summary>
        void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            switch (_styleSettings.FillSettings.EmbeddedImage.ImageFillType)
            {
                case ImageFillType.Stretch:
                    {
                        ImageDrawer drawer = null;
                        drawer = _resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                        if (null != drawer)
                        {
                            drawer.Draw(g, r, _styleSettings.FillSettings.EmbeddedImage.Alpha,
                                       _styleSettings.FillSettings.EmbeddedImage.StretchSettings,
                                       imageSpaceConverter.ZoomFactor);
                        }
                    }
                    break;
                case ImageFillType.Tile:
                    {
                        using (Brush brush = DrawHelper.CreateTextureBrush(_resManager.GetImage(ImageResourceType.ShapeFill),
                            _styleSettings.FillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                        {
                            DrawHelper.FillRectangleWithBrush(g, brush, r);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        void FillCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // Uses the picture box last set through the PicBox property.
            FillWithCurImageHelper.DrawImage(g, _picBox, imageSpaceConverter, r, _styleSettings.FillSettings.FillWithCurrentImageSettings);
        }

        /// <summary>
        /// The margin is applied to a copy, so the rectangle the caller passed keeps its value for
        /// other drawing.
        /// </summary>
        void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (IsNecessaryToDrawBlockText())
            {
                RectangleF rTextDraw = r;
                UpdateRectangleWithMargin(ref rTextDraw, imageSpaceConverter);

                DrawBlockText(g, imageSpaceConverter, rTextDraw);
            }
        }

        #endregion

        #region IEnumerable<ChildShapeInfo>
        /// <summary>
        /// Yields straight from the list, so adding or removing children during enumeration throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<ChildShapeInfo> GetEnumerator()
        {
            foreach (var item in _childShapes)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IShapeBodyDrawer
        public void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The group's rotated extents are converted to view coordinates, so the fill covers
            // the whole group as an axis-aligned rectangle.
            RectangleF r = UtilShape.CalcBodyBoxExtentsWithRotation(this);

            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            //Reset before doing any actions.
            var gState = g.Save();
            // The current transform is cleared so r is used as it stands in view space; the saved
            // state is restored in finally even if filling throws.
            g.ResetTransform();

            try
            {
                // Color and Gradient share one brush built for r, so a gradient spans the whole
                // group; unrecognised fill types draw no fill, but the text block is still drawn
                // on top.
                switch (_styleSettings.FillSettings.FillType)
                {
                    case FillType.Color:
                    case FillType.Gradient:
                        {
                            using (var brush = DrawHelper.CreateBrush(_styleSettings.FillSettings, r))
                            {
                                DrawHelper.FillRectangleWithBrush(g, brush, r);
                            }
                        }
                        break;
                    case FillType.Image:
                        {
                            FillImageContent(g, imageSpaceConverter, r);
                        }
                        break;
                    case FillType.CurrentImage:
                        {
                            FillCurrentImageContent(g, imageSpaceConverter, r);
                        }
                        break;
                    default:
                        break;
                }

                DrawTextBlock(g, imageSpaceConverter, r);
            }
            finally
            {
                g.Restore(gState);
            }
        }
        #endregion
    }
}

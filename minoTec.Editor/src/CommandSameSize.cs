/*
 * Makes the other selected shapes match the first selected shape in height, width or both, as an
 * undoable command. SetData supplies the shapes and Init the controller and option, and both must
 * run before Execute. Execute gets target sizes from CalculateNewSizeForShapes, records each
 * resized shape's prior size, applies the new size, then refreshes modifier images and the
 * selection. Unexecute walks the same collection and puts back only the sizes recorded by the last
 * Execute.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CommandSameSize : Command
    {
        protected ShapesCollection             _shapes;
        protected ShapeModifyController        _modifyController;

        /// <summary>
        /// Sizes from before the last Execute, keyed by shape; only resized shapes are recorded, so
        /// Unexecute leaves every other shape alone.
        /// </summary>
        private Dictionary<IShape, SizeF>      _vShapeOrgSize;
        private Dictionary<IShape, SizeF>      _vShapeNewSize;

        /// <summary>
        /// With the default None, CalculateNewSizeForShapes returns an empty map and Execute
        /// resizes nothing.
        /// </summary>
        private SameSizeOption                 _option = SameSizeOption.None;

        public CommandSameSize(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandSameSize_Name;
        }

        public void Init(ShapeModifyController modifyController,
                         SameSizeOption option)
        {
            _modifyController = modifyController;
            _option = option;
        }

        public override void Execute()
        {
            if (    _shapes == null
                 || _shapes.FirstSelectedShape == null)
                return;

            // Recreated on each run so a redo records fresh originals instead of adding keys that
            // already exist.
            _vShapeOrgSize = new Dictionary<IShape, SizeF>();

            _vShapeNewSize = CalculateNewSizeForShapes();

            foreach(IShape shape in _shapes)
            {
                // Skips the first selected shape and null entries, and skips every shape when the
                // option is None.
                if (!_vShapeNewSize.ContainsKey(shape))
                    continue;

                // The current size is read before the new size is written, so the stored value is
                // the size before the change.
                SizeF shapeOrgSize = ShapeHelper.GetShapeSize(shape);
                _vShapeOrgSize.Add(shape, shapeOrgSize);

                SizeF newShapeSize = _vShapeNewSize[shape];
                ShapeHelper.SetShapeSize(shape, newShapeSize);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes);
        }

        public override void Unexecute()
        {
            // Without a prior Execute nothing is recorded, so undo does nothing.
            if (_shapes == null || _vShapeOrgSize == null)
                return;

            foreach(IShape shape in _shapes)
            {
                if (!_vShapeOrgSize.ContainsKey(shape))
                    continue;

                SizeF orgShapeSize = _vShapeOrgSize[shape];
                ShapeHelper.SetShapeSize(shape, orgShapeSize);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes);
        }

        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        /// <summary>
        /// Measures a shape by its body box when it has one, otherwise by its full extent; both the
        /// reference size and each target size use this measure.
        /// </summary>
        private RectangleF GetShapeExtents(IShape shape)
        {
            if (!shape.HasBodyBox)
                return shape.Extent;

            return shape.BodyBox;
        }

        private Dictionary<IShape, SizeF> CalculateNewSizeForShapes()
        {
            Dictionary<IShape, SizeF> vShapeNewSize = new Dictionary<IShape, SizeF>();

            IShape shapeFirst = _shapes.FirstSelectedShape;
            // Example: first shape 100x50 and another shape 80x30. Height gives 80x50, Width gives
            // 100x30, and Both gives 100x50.
            SizeF shapeFirstSize = GetShapeExtents(shapeFirst).Size;

            bool hasPreAssess = false;
            foreach(IShape shape in _shapes)
            {
                if (shape == null || shape == shapeFirst)
                    continue;

                SizeF tSize = GetShapeExtents(shape).Size;
                // Set to true for each shape before the switch, so only the default branch can
                // clear it, and an unmatched option adds no entry.
                hasPreAssess = true;

                switch (_option)
                {
                    case SameSizeOption.Height:
                        tSize.Height = shapeFirstSize.Height;
                        break;

                    case SameSizeOption.Width:
                        tSize.Width = shapeFirstSize.Width;
                        break;

                    case SameSizeOption.Both:
                        tSize = shapeFirstSize;
                        break;

                    default:
                        hasPreAssess = false;
                        break;
                }

                if (hasPreAssess)
                    vShapeNewSize.Add(shape, tSize);
            }

            return vShapeNewSize;
        }
    }
}

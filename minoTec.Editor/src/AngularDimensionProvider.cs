/*
 * Lets the angular dimension settings act on the current selection. Both members use only the
 * first selected shape that is an angular dimension, found by scanning the selection list in
 * order. With no such shape, the sweep angle is 0 and an angle update does nothing.
 */
using System.Collections.Generic; //List

using minoTec.Interface; //IAngularDimensionProvider
using minoTec.Render; //ShapeAngularDimension

namespace minoTec.Editor
{
    /// <summary>
    /// This provider is used to control angular dimension.
    /// </summary>
    internal class AngularDimensionProvider : IAngularDimensionProvider
    {
        private SelectedShapes _selectedShapes;
        public AngularDimensionProvider(SelectedShapes selectedShapes)
        {
            this._selectedShapes = selectedShapes;
        }

        #region "IAngularDimensionProvider"

        public double GetSweepAngle()
        {
            double result = 0;
            ShapeAngularDimension shape = this.GetFirstShapeAngularDimension();
            if (shape != null)
            {
                result = ShapeAngularDimension.GetSweepAngle(shape);
            }
            return result;
        }

        public void UpdateAngle(bool isClockWise)
        {
            ShapeAngularDimension shape = this.GetFirstShapeAngularDimension();
            this.UpdateAngle(shape, isClockWise);
        }

        private ShapeAngularDimension GetFirstShapeAngularDimension()
        {
            ShapeAngularDimension result = null;
            // A null list is treated like an empty selection.
            List<IShape> shapes = this._selectedShapes.SelecedShapes;
            if (shapes != null)
            {
                foreach (IShape shape in shapes)
                {
                    if (shape is ShapeAngularDimension)
                    {
                        result = shape as ShapeAngularDimension;
                        break;
                    }
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Applies the same order as during creation: direction, then transient data, then text. A
        /// null shape is skipped.
        /// </summary>
        private void UpdateAngle(ShapeAngularDimension shape, bool isClockWise)
        {
            if (shape != null)
            {
                shape.AngularDimensionSettings.IsClockWise = isClockWise;
                shape.UpdateTransientData();
                ShapeAngularDimension.AutoUpdateText(shape);
            }
        }
    }
}

/*
 * Computes candidate selections for the document's active layer and returns each as a new list,
 * leaving locked shapes out by asking LockedShapeManager; none of these methods changes
 * SelectedShapes itself. Select-all and inverse walk ActiveLayer.Shapes directly. First, last,
 * next and previous walk the list from GetActiveLayerShapesInNormalOrder. Next and previous start
 * from the positions that GetSelectedShapeIndex finds for the current selection in that same list.
 * Every public method returns an empty list when there is no document, no active layer or no
 * shapes.
 */
using System.Collections.Generic;

using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Only reads the document, selection and lock manager handed to the constructor; callers
    /// decide what to do with the returned lists.
    /// </summary>
    class SelectShapeController
    {
        private LockedShapeManager _lockedShapes;
        private SelectedShapes _selectedShapes;
        private minoTec.Document.Document _doc;

        public SelectShapeController(minoTec.Document.Document doc, SelectedShapes selectedShapes, LockedShapeManager lockedShapes)
        {
            _doc = doc;
            _selectedShapes = selectedShapes;
            _lockedShapes = lockedShapes;
        }

        /// <summary>
        /// Returns the same list as GetAllUnlockShapes: every unlocked shape of the active layer,
        /// in ActiveLayer.Shapes order.
        /// </summary>
        public List<IShape> SelectAllShapes()
        {
            return GetAllUnlockShapes();
        }

        /// <summary>
        /// Returns the unlocked shapes that are not selected now. Example: layer A, B, C with B
        /// selected and C locked gives [A].
        /// </summary>
        public List<IShape> SelectInverse()
        {
            List<IShape> shapes = new List<IShape>();

            // The same guard opens every public method, so an empty layer or missing document
            // yields an empty list rather than an exception.
            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            foreach (IShape shape in _doc.ActiveLayer.Shapes)
            {
                if (_lockedShapes.IsShapeLocked(shape) == false &&
                    _selectedShapes.ContainsShape(shape) == false)
                {
                    shapes.Add(shape);
                }
            }

            return shapes;
        }

        public List<IShape> SelectNext()
        {
            List<IShape> shapes = new List<IShape>();

            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            List<IShape> shapesInOrder = _doc.GetActiveLayerShapesInNormalOrder();
            int nShapeCount = shapesInOrder?.Count ?? 0;

            // Indexes are ascending positions in the same ordered list, so the last entry is the
            // selected shape furthest along.
            List<int> selectedIndexes = GetSelectedShapeIndex();
            int nSelectedCount = selectedIndexes?.Count ?? 0;
            // With nothing selected there is no starting point, so the result stays empty.
            if (nSelectedCount <= 0)
            {
                return shapes;
            }

            // start after the last selected shape
            int nIndex = selectedIndexes[nSelectedCount - 1];
            if (nIndex < 0)
            {
                return shapes;
            }

            // Runs at most nShapeCount steps, so it wraps once and stops at the first unlocked
            // shape. Example: 4 shapes with the last selected at index 3 tries 0, 1, 2 and then 3.
            // If the selected shape is the only unlocked one, it is returned again. If all are
            // locked, the list stays empty.
            for (int n = 0; n < nShapeCount; ++n)
            {
                nIndex = (nIndex + 1) % nShapeCount;
                IShape shape = shapesInOrder[nIndex];
                if (_lockedShapes.IsShapeLocked(shape) == false)
                {
                    shapes.Add(shape);
                    break;
                }
            }

            return shapes;
        }

        public List<IShape> SelectPrevious()
        {
            List<IShape> shapes = new List<IShape>();

            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            List<IShape> shapesInOrder = _doc.GetActiveLayerShapesInNormalOrder();
            int nShapeCount = shapesInOrder?.Count ?? 0;

            List<int> selectedIndexes = GetSelectedShapeIndex();
            // No selection means no anchor to step back from, so the result stays empty.
            if ((selectedIndexes?.Count ?? 0) <= 0)
            {
                return shapes;
            }

            // start before the first selected shape
            int nIndex = selectedIndexes[0];
            if (nIndex < 0)
            {
                return shapes;
            }

            for (int n = 0; n < nShapeCount; ++n)
            {
                // Adding nShapeCount before subtracting keeps the value non-negative, because C# %
                // keeps the sign of the dividend. Example: index 0 with 4 shapes gives (0 + 4 - 1)
                // % 4 = 3, wrapping to the end.
                nIndex = (nIndex + nShapeCount - 1) % nShapeCount;
                IShape shape = shapesInOrder[nIndex];
                if (_lockedShapes.IsShapeLocked(shape) == false)
                {
                    shapes.Add(shape);
                    break;
                }
            }

            return shapes;
        }

        /// <summary>
        /// Picks the first unlocked shape in normal order, ignoring the current selection.
        /// </summary>
        public List<IShape> SelectFirst()
        {
            List<IShape> shapes = new List<IShape>();

            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            List<IShape> shapesInOrder = _doc.GetActiveLayerShapesInNormalOrder();
            if (shapesInOrder == null)
            {
                return shapes;
            }

            foreach (IShape shape in shapesInOrder)
            {
                if (_lockedShapes.IsShapeLocked(shape) == false)
                {
                    shapes.Add(shape);
                    break;
                }
            }

            return shapes;
        }

        public List<IShape> SelectLast()
        {
            List<IShape> shapes = new List<IShape>();

            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            List<IShape> shapesInOrder = _doc.GetActiveLayerShapesInNormalOrder();
            int nShapeCount = shapesInOrder?.Count ?? 0;

            // Scans backwards for the last unlocked shape. A null ordered list gives a count of 0,
            // so the loop never runs.
            for (int n = nShapeCount - 1; n >= 0; --n)
            {
                IShape shape = shapesInOrder[n];
                if (_lockedShapes.IsShapeLocked(shape) == false)
                {
                    shapes.Add(shape);
                    break;
                }
            }

            return shapes;
        }

        public List<IShape> GetAllUnlockShapes()
        {
            List<IShape> shapes = new List<IShape>();

            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            foreach (IShape shape in _doc.ActiveLayer.Shapes)
            {
                if (_lockedShapes.IsShapeLocked(shape) == false)
                {
                    shapes.Add(shape);
                }
            }

            return shapes;
        }

        /// <summary>
        /// Maps the selection to ascending positions in GetActiveLayerShapesInNormalOrder. Selected
        /// shapes missing from that list are not included. _doc is used without a null check; every
        /// caller tests it first.
        /// </summary>
        private List<int> GetSelectedShapeIndex()
        {
            List<int> indexes = new List<int>();

            List<IShape> shapesInOrder = _doc.GetActiveLayerShapesInNormalOrder();
            int nShapeCount = shapesInOrder?.Count ?? 0;

            for (int n = 0; n < nShapeCount; ++n)
            {
                if (_selectedShapes.ContainsShape(shapesInOrder[n]))
                {
                    indexes.Add(n);
                }
            }

            return indexes;
        }
    }
}

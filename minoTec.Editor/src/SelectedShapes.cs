/*
 * Holds the editor's current selection as an ordered list, where list order is the order shapes
 * were selected and the first entry counts as the primary shape. Clear, AddShape and the
 * SetSelection overloads return false when they leave the selection as it was. XCombineSelection
 * returns true for any non-null list. Membership tests compare references. GetShapesCollection
 * pairs each list position with the shape's index from the IPicDocument. ShapesCollection then
 * supplies store, z or selection order from those pairs.
 */
using System;
using System.Collections.Generic;

using minoTec.Interface;

namespace minoTec.Editor
{
    public class SelectedShapes
    {
        /// <summary>
        /// Kept in selection order; GetSelectedShape reads index 0 as the primary shape.
        /// </summary>
        private List<IShape> _shapes;

        private SelectedShapeDrawer _drawer;
        private IPicDocument _picDoc;

        public int Count => _shapes.Count;

        /// <summary>
        /// Exposes the live list, not a copy, so changes made through it change the selection
        /// directly.
        /// </summary>
        public List<IShape> SelecedShapes => _shapes;
		
		public bool HasSelection => _shapes.Count > 0;

        public SelectedShapes(IPicDocument picDoc)
        {
            _picDoc = picDoc;

            _shapes = new List<IShape>();

            _drawer = new SelectedShapeDrawer();
        }

        /// <summary>
        /// Returns true only when there was something to remove.
        /// </summary>
        public bool Clear()
        {
            bool bRet = false;
            if (_shapes.Count > 0)
            {
                _shapes.Clear();
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Appends to the end, keeping selection order. Returns false without change if the same
        /// reference is already present.
        /// </summary>
        public bool AddShape(IShape shape)
        {
            // check whether shape is already in the list
            foreach (IShape existedObj in _shapes)
            {
                if (existedObj == shape)
                {
                    return false;
                }
            }

            _shapes.Add(shape);
            return true;
        }

        public void RemoveShape(IShape shape)
        {
            _shapes.Remove(shape);
        }

        /// <summary>
        /// Returns false when the selection already consists of exactly this one shape; otherwise
        /// it replaces everything with it.
        /// </summary>
        public bool SetSelection(IShape shape)
        {
            if (_shapes.Count == 1 && _shapes[0] == shape)
            {
                return false;
            }

            _shapes.Clear();
            _shapes.Add(shape);
            return true;
        }

        /// <summary>
        /// Equality here is position by position, so the same shapes in a different order count as
        /// a change and are copied in.
        /// </summary>
        public bool SetSelection(ShapesCollection shapes)
        {
            if (shapes == null)
            {
                return false;
            }

            if (IsSelectionIdentical(shapes))
            {
                return false;
            }

            _shapes.Clear();
            foreach(IShape shape in shapes)
            {
                _shapes.Add(shape);
            }

            return true;
        }
		
		// The orders of the shapes in shapes parameter is the order in which they are selected
        public bool SetSelection(List<IShape> shapes, bool bReplaceCurrent = false)
        {
            // Without bReplaceCurrent, IsSelectionIdentical(List) only checks that each new shape
            // is already selected. Example: selection [A, B] and new [A] returns false and keeps
            // [A, B]; a null or empty list also returns false. Passing true always replaces.
            if (bReplaceCurrent == false)
            {
                if (IsSelectionIdentical(shapes))
                {
                    return false;
                }
            }

            _shapes.Clear();
            foreach (IShape shape in shapes)
            {
                _shapes.Add(shape);
            }

            return true;
        }

        /// <summary>
        /// Toggles each given shape: selected ones are removed and others are appended. Example:
        /// [A, B] combined with [B, C] gives [A, C].
        /// </summary>
        public bool XCombineSelection(List<IShape> shapes)
        {
            if (shapes == null)
            {
                return false;
            }

            foreach (IShape shape in shapes)
            {
                if (ContainsShape(shape))
                {
                    _shapes.Remove(shape);
                }
                else
                {
                    _shapes.Add(shape);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the earliest selected shape, or null with an empty selection.
        /// </summary>
        public IShape GetSelectedShape()
        {
            IShape shape = null;

            if (_shapes.Count > 0)
            {
                // the first shape is the selected one
                shape = _shapes[0];
            }

            return shape;
        }

        public bool ContainsShape(IShape shape)
        {
            // check whether shape is in the list
            foreach (IShape existedObj in _shapes)
            {
                if (existedObj == shape)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a ShapesCollection from the selection plus a map from list position to document
        /// order, which the three ordered getters below rely on.
        /// </summary>
        public ShapesCollection GetShapesCollection()
        {
            ShapesCollection shapes = new ShapesCollection();
            Dictionary<int, int> orders = DetermineShapeStoreOrder();

            shapes.SetData(_shapes, orders);

            return shapes;
        }

        /// <summary>
        /// This returns the selected shapes in the order the document stores them.
        /// </summary>
        public List<IShape> GetShapesListInStoreOrder()
        {
            ShapesCollection shapes = GetShapesCollection();

            return shapes?.GetShapesListInStoreOrder();
        }

        public List<IShape> GetShapesListInZOrder()
        {
            ShapesCollection shapes = GetShapesCollection();

            return shapes?.GetShapesListInZOrder();
        }

        public List<IShape> GetShapesListInSelectedOrder()
        {
            ShapesCollection shapes = GetShapesCollection();

            return shapes?.GetShapesListInSelectionOrder();
        }

        /// <summary>
        /// Requires the same count and the same reference at every position. A null argument counts
        /// as 0, so it matches only an empty selection.
        /// </summary>
        private bool IsSelectionIdentical(ShapesCollection shapes)
        {
            int nCountInSelection = _shapes.Count;
            int nCountInNew = shapes?.Count ?? 0;

            if (nCountInSelection != nCountInNew)
            {
                return false;
            }

            for (int n = 0; n < nCountInSelection; ++n)
            {
                if (_shapes[n] != shapes[n])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// One entry per selected shape, keyed by its position in _shapes, with the value returned
        /// by _picDoc.GetShapeIndex. Example: selection [C, A], where the document stores A at 0
        /// and C at 2, gives {0: 2, 1: 0}.
        /// </summary>
        private Dictionary<int /*index in list*/, int /*order in doc*/> DetermineShapeStoreOrder()
        {
            Dictionary<int, int> shapeOrders = new Dictionary<int, int>();

            if (_shapes == null)
            {
                return shapeOrders;
            }

            int nIndexInList = 0;
            foreach (IShape shape in _shapes)
            {
                int nOrder = _picDoc.GetShapeIndex(shape);
                shapeOrders.Add(nIndexInList, nOrder);

                ++nIndexInList;
            }

            return shapeOrders;
        }

        /// <summary>
        /// A null or empty list counts as identical, and so does any list whose shapes are all
        /// already selected, even if the selection holds more.
        /// </summary>
        private bool IsSelectionIdentical(List<IShape> shapes)
        {
            if (shapes == null || shapes.Count <= 0)
            {
                return true;
            }

            foreach (IShape shape in shapes)
            {
                if (ContainsShape(shape) == false)
                {
                    return false;
                }
            }

            return true;
        }
    }
}

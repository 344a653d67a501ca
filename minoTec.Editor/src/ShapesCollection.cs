/*
 * Holds the shapes selected in edit mode in the order they were selected, plus a dictionary that
 * maps each shape's list position to its store order. SetData and CopyFrom fill the collection,
 * and GetData copies the references out into containers the caller supplies. The ordering methods
 * pair each shape with its store order through ConstructStoreOrderList and then sort those pairs.
 * The multi-shape SetData leaves CurrentShape as it was, while the single-shape SetData and
 * CopyFrom assign it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    // in edit mode, this class hold the current shape user is editing
    // this class is the case when many shapes are selected. 
    //
    // In selection order, the first shape is the current shape.
    //
    public class ShapesCollection : IEnumerable<IShape>
    {
        private List<IShape> _shapes;
        /// <summary>
        /// Keys are 0-based positions in _shapes and values are store orders. A position with no
        /// key gets store order -1 when the ordered lists are built.
        /// </summary>
        private Dictionary<int, int> _vStoreOrder;

        private IShape _currentShape;
        public ShapesCollection()
        {
            _shapes = new List<IShape>();
            _vStoreOrder = new Dictionary<int, int>();
            _currentShape = null;
        }

        #region Set and Get
        /// <summary>
        /// Replaces all contents with one shape at position 0 and makes that shape the current
        /// shape.
        /// </summary>
        public void SetData(IShape shape, int storeOrder)
        {
            _shapes.Clear();
            _vStoreOrder.Clear();

            _shapes.Add(shape);
            _vStoreOrder.Add(0, storeOrder);
            _currentShape = shape;
        }
        // shapes and vStoreOrders should have the same number of elements
        public void SetData(List<IShape> shapes, Dictionary<int, int> vStoreOrders)
        {
            _shapes.Clear();
            _vStoreOrder.Clear();

            // Both containers are cleared before this check, so a null argument leaves the
            // collection empty rather than unchanged.
            if (shapes == null || vStoreOrders == null)
            {
                return;
            }

            foreach (IShape shape in shapes)
            {
                _shapes.Add(shape);
            }

            foreach (KeyValuePair<int, int> pair in vStoreOrders)
            {
                _vStoreOrder.Add(pair.Key, pair.Value);
            }

        }
        /// <summary>
        /// Copies references only, and clears the caller's containers before filling them. If
        /// either argument is null, the method returns before touching anything.
        /// </summary>
        public void GetData(List<IShape> shapes, Dictionary<int, int> vStoreOrders) 
        {
            if (shapes == null || vStoreOrders == null)
            {
                return;
            }

            shapes.Clear();
            vStoreOrders.Clear();

            foreach (IShape shape in _shapes)
            {
                shapes.Add(shape);
            }

            foreach (KeyValuePair<int, int> pair in _vStoreOrder)
            {
                vStoreOrders.Add(pair.Key, pair.Value);
            }
        }
        #endregion Set and Get
        
        #region Shape Count and Access
        public int Count
        {
            get { return _shapes.Count; }
        }
        public IShape this[int index]
        {
            get
            {
                return _shapes[index];
            }

            // Replacing a shape leaves _vStoreOrder untouched, so the new shape takes on the store
            // order already recorded for that position. An index out of range throws, as it does
            // for List.
            set
            {
                _shapes[index] = value;
            }
        }

        //
        // get the first shape selected
        public IShape FirstSelectedShape
        {
            get
            {
                // Returns null for an empty collection instead of throwing, unlike the indexer.
                if (_shapes != null && _shapes.Count > 0)
                {
                    return _shapes[0];
                }
                else
                {
                    return null;
                }
            }

        }
        // Current shape is the one that we use as the one shape's property setter
        public IShape CurrentShape
        {
            get { return _currentShape; }
            set { _currentShape = value; }
        }
        #endregion Shape Count and Access

        #region Order Access
        public List<ShapeIndex> GetShapesInStoreOrder()
        {
            List<ShapeIndex> sis = ConstructStoreOrderList();
            
            // sort the sis by store order 
            sis.Sort(new Comparison<ShapeIndex>(ShapeIndex.AscendCompareShapeIndex));
           
            return sis;
        }
        public List<ShapeIndex> GetShapesInZOrder()
        {
            List<ShapeIndex> sis = ConstructStoreOrderList();

            // sort the sis by z order 
            sis.Sort(new Comparison<ShapeIndex>(ShapeIndex.DescendCompareShapeIndex));

            return sis;
        }
        public List<IShape> GetShapesListInStoreOrder()
        {
            List<ShapeIndex> sis = ConstructStoreOrderList();

            // sort the sis by store order 
            sis.Sort(new Comparison<ShapeIndex>(ShapeIndex.AscendCompareShapeIndex));

            List<IShape> shapes = new List<IShape>();
            // The final size is known, so setting the capacity up front keeps the list from
            // growing while it is filled.
            shapes.Capacity = sis.Count;
            
            foreach (ShapeIndex si in sis)
            {
                shapes.Add(si.Shape);
            }
            return shapes;
        }
        public List<IShape> GetShapesListInZOrder()
        {
            List<ShapeIndex> sis = ConstructStoreOrderList();

            // sort the sis by z order 
            sis.Sort(new Comparison<ShapeIndex>(ShapeIndex.DescendCompareShapeIndex));

            List<IShape> shapes = new List<IShape>();
            shapes.Capacity = sis.Count;

            foreach (ShapeIndex si in sis)
            {
                shapes.Add(si.Shape);
            }
            return shapes;
        }
        /// <summary>
        /// Returns a new list, so the caller can change it without affecting this collection.
        /// </summary>
        public List<IShape> GetShapesListInSelectionOrder()
        {
            List<IShape> list = new List<IShape>();
            foreach (IShape shape in _shapes)
            {
                list.Add(shape);
            }

            return list;
        }
        public bool ContainShape(IShape shape)
        {
            if (_shapes == null)
            {
                return false;
            }

            return _shapes.Contains(shape);
        }
        #endregion Order Access

        #region Copy
        // copies the reference of the shapes, not a deep copy of the shapes
        public void CopyFrom(ShapesCollection data)
        {
            if (data != null)
            {
                // GetData clears this collection's own containers and fills them from data. A null
                // data leaves everything as it was, including CurrentShape.
                data.GetData(_shapes, _vStoreOrder);
                _currentShape = data.CurrentShape;
            }
        }
        #endregion Copy

        #region Calculation
        public RectangleF CalcBodyBox()
        {
            // Yields one box for the whole selection, which ShapeMover uses to snap a group by its
            // outer edge.
            return UtilShape.CalcShapesBodyBox(_shapes);
        }
        #endregion Calculation

        #region IEnumerable
        public IEnumerator<IShape> GetEnumerator()
        {
            // This enumerates the live list, so adding or removing shapes during a foreach throws
            // InvalidOperationException.
            foreach (IShape shape in _shapes)
            {
                yield return shape;
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        private List<ShapeIndex> ConstructStoreOrderList()
        {
            // get the shape index in a list
            List<ShapeIndex> sis = new List<ShapeIndex>();
            int index = 0;
            foreach (IShape shape in _shapes)
            {
                // For example, shapes [A, B, C] with store orders {0:5, 2:1} produce the pairs
                // (5,A), (-1,B), (1,C). These pairs come out in selection order and are left
                // unsorted for the caller to sort.
                int storeOrder = -1;
                if (_vStoreOrder.ContainsKey(index))
                {
                    storeOrder = _vStoreOrder[index];
                }
                ShapeIndex si = new ShapeIndex(storeOrder, shape);
                sis.Add(si);
                ++index;
            }
            return sis;

        }
        #endregion IEnumerable

    }
}

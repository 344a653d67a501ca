/*
 * Holds the ordered shapes of one drawing layer. Index 0 is the front shape and the last index is
 * the back. The add, reorder and delete methods keep that order, and each added shape receives the
 * layer's stored picture box and refreshes its filter resource. Draw walks a reversed copy of the
 * list so that front shapes paint last. A separate locked set marks shapes by reference. The
 * index-based lock methods translate that set against the current order, so saved indices restore
 * correctly only if the order has not changed since they were taken.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using minoTec.Interface;
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Utility;
using minoTec.Document;
using minoTec.Render;

namespace minoTec.Document
{
    public class Layer : IEnumerable<IShape>
    {
        private String _name;
        private Boolean _visible;
        private List<IShape> _shapes;

        /// <summary>
        /// Locked shapes, held by reference. DeleteShape, DeleteShapesByType and Clear also drop
        /// their shapes from this set.
        /// </summary>
        private DictionarySet<IShape> _vLockedShapes = null;

        /// <summary>
        /// Picture box given to shapes by Init and by each add method. It stays null until Init is
        /// called, so shapes added before Init are linked only when Init runs.
        /// </summary>
        private IPicBox _picBox;

        #region Properties
        /// <summary>
        /// 名称
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        public Boolean Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int ShapesCount
        {
            // Reports 0 rather than throwing when the Shapes setter has stored null.
            get { if (_shapes != null) { return _shapes.Count; } else return 0; }
        }

        public List<IShape> Shapes
        {
            get { return _shapes; }
            // Replaces the list wholesale without setting PicBox on the new shapes or touching the
            // locked set. Call Init afterwards to link the new shapes.
            set { _shapes = value; }
        }

        public RectangleF ShapesExtent
        {
            get
            {
                // The result is seeded from the first shape instead of unioned with the default
                // empty rectangle, which would otherwise stretch the extent to include the origin
                // (0,0). With no shapes, the empty rectangle is returned.
                bool bFirst = true;
                RectangleF rcExtent = new RectangleF();
                if(_shapes != null)
                {
                    foreach(IShape shape in _shapes)
                    {
                        if(bFirst)
                        {
                            rcExtent = shape.Extent;
                            bFirst = false;
                        }
                        else
                        {
                            rcExtent = RectangleF.Union(rcExtent, shape.Extent);
                        }
                    }
                }
                return rcExtent;
            }
        }
        #endregion

        #region Ctors
        /// <summary>
        /// Both constructors start visible, with an empty shape list and an empty locked set. This
        /// one leaves Name null.
        /// </summary>
        public Layer()
        {
            _visible = true;
            _shapes = new List<IShape>();
            _vLockedShapes = new DictionarySet<IShape>();
        }

        public Layer(String name)
        {
            _name = name;
            _visible = true;
            _shapes = new List<IShape>();
            _vLockedShapes = new DictionarySet<IShape>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Links the layer and every current shape to the picture box. Call it after loading or
        /// replacing Shapes, because the add methods only pass on whatever box is already stored.
        /// </summary>
        public void Init(IPicBox picBox)
        {
            _picBox = picBox;
            if (_shapes == null)
                return;
            foreach (IShape shape in _shapes)
            {
                shape.PicBox = _picBox;
            }
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g"></param>
        public void Draw(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            /// 设置绘制质量
            UtilDrawing.SetHighQualityForGraphics(g);

            /// 绘图
            List<IShape> vShapes = GetShapesFromBottomToTop();
            // The bottom-to-top copy means index 0 paints last and appears in front. Null entries
            // are skipped, and the view test runs only when a converter is supplied.
            foreach (IShape shape in vShapes)
            {
                if (shape == null || (imageSpaceConverter!=null && !IsShapeInView(shape, imageSpaceConverter)))
                    continue;

                /// 绘制
                shape.Draw(g, imageSpaceConverter);
            }
        }

        #region manipulating shapes
        /// <summary>
        /// Appends the shape, then shifts every element one slot toward the end and places the
        /// shape at index 0. Example: [a,b] plus c becomes [a,b,c], then [c,a,b].
        /// </summary>
        public void AddShapeOnTop(IShape shape)
        {
            if (shape != null)
            {
                shape.PicBox = _picBox;

                // 先加到最后
                _shapes.Add(shape);
                shape.UpdateFilterResource();

                // 将该元素调整到第一个
                for (int i = (ShapesCount - 1); i >= 1; i--)
                {
                    _shapes[i] = _shapes[i - 1];
                }
                _shapes[0] = shape;
            }
        }

        /// <summary>
        /// Appending makes the shape the back-most, because the last index is drawn first.
        /// </summary>
        public void AddShapeAtBottom(IShape shape)
        {
            if (shape != null)
            {
                shape.PicBox = _picBox;

                _shapes.Add(shape);
                shape.UpdateFilterResource();
            }
        }

        /// <summary>
        /// Each shape is appended and then moved to index 0, so the last one in the argument ends
        /// up front-most. Example: layer [x] with shapes [a,b] becomes [a,x], then [b,a,x]. Null
        /// entries are skipped.
        /// </summary>
        public void AddShapesOnTop(List<IShape> shapes)
        {
            int nCount = shapes != null ? shapes.Count: 0;
            for(int i=0; i< nCount; ++i)
            {
                IShape shape = shapes[i];
                if(shape != null)
                {
                    shape.PicBox = _picBox;
                    _shapes.Add(shape);
                    SetShapeIndex(shape, 0);
                    shape.UpdateFilterResource();
                }
            }
        }

        /// <summary>
        /// Removes the first reference-equal entry and its locked mark. Returns false for null or
        /// for a shape not in the layer. The shape is not disposed.
        /// </summary>
        public bool DeleteShape(IShape shape)
        {
            bool bRet = false;
            if (shape == null)
                return false;

            if (_vLockedShapes.ContainsItem(shape))
                _vLockedShapes.RemoveItem(shape);

            foreach (IShape shapeTemp in _shapes)
            {
                if (shapeTemp != null && shapeTemp == shape)
                {
                    _shapes.Remove(shapeTemp);
                    bRet = true;
                    // Leaving the loop straight after Remove is required, because continuing a
                    // foreach over a List after changing it throws InvalidOperationException.
                    break;
                }
            }

            return bRet;
        }

        public bool DeleteShapesByType(int shapeType)
        {
            bool bRet = false;
            // Walks from the end so that RemoveAt does not shift unvisited items and skip one.
            // Removed shapes are not disposed.
            for (int i = (ShapesCount - 1); i >= 0; i--)
            {
                IShape shape = Shapes[i];
                if(shape != null && shape.Type == shapeType)
                {
                    _vLockedShapes.RemoveItem(shape);
                    Shapes.RemoveAt(i);
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 将指定图形移到最前面
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool BringShape2Front(IShape shape)
        {
            // Returns false when the shape is already front-most, since SetShapeIndex refuses a
            // move to the same index.
            return SetShapeIndex(shape, 0);
        }

        /// <summary>
        /// 将指定图形移到最后面
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public bool SendShape2Back(IShape shape)
        {
            // Returns false when the shape is already at the back or is not in the layer.
            return SetShapeIndex(shape, (ShapesCount - 1));
        }

        public void Clear()
        {
            if (_vLockedShapes != null)
                _vLockedShapes.Clear();

            // Each shape is disposed before the list is emptied, so the shapes must not be used
            // after Clear.
            foreach (IShape shape in _shapes)
            {
                shape.Dispose();
            }

            _shapes.Clear();
        }

        /// <summary>
        /// Uses reference comparison and returns the first matching index, or -1.
        /// </summary>
        public int FindShape(IShape shape)
        {
            int nIndex = 0;
            foreach(IShape shapeTemp in _shapes)
            {
                if (shapeTemp == shape)
                {
                    return nIndex;
                }
                ++nIndex;
            }
            return -1;
        }

        /// <summary>
        /// Out-of-range indices return null instead of throwing. SetLockedShapes relies on this to
        /// skip stale indices.
        /// </summary>
        public IShape GetShape(int index)
        {
            if (index >= 0 && index < ShapesCount)
            {
                return _shapes[index];
            }
            return null;
        }

        /// <summary>
        /// Moves the shape by shifting the items in between by one slot, which keeps the relative
        /// order of all other shapes. Example: moving d in [a,b,c,d] to index 1 copies c into 3 and
        /// b into 2, then puts d at 1, giving [a,d,b,c]. Returns false if the shape is missing, the
        /// index is out of range, or the shape is already there.
        /// </summary>
        public bool SetShapeIndex(IShape shape, int index)
        {
            int nOriginalIndex = FindShape(shape);
            int nTotal = _shapes.Count;

            if (nOriginalIndex < 0)
                return false;

            if (index < 0 || index >= nTotal)
                return false;

            if (index == nOriginalIndex)
                return false;

            if (index < nOriginalIndex)
            {
                for (int i = nOriginalIndex; i > index; --i)
                    _shapes[i] = _shapes[i - 1];
                _shapes[index] = shape;
            }
            else
            {
                for (int i = nOriginalIndex; i < index; ++i)
                    _shapes[i] = _shapes[i + 1];
                _shapes[index] = shape;
            }
            return true;
        }

        /// <summary>
        /// 获取图形列表（从前面到后面）
        /// </summary>
        /// <returns></returns>
        public List<IShape> GetShapesFromTopToBottom()
        {
            // Returns a new list, so callers may add or remove shapes while iterating the result.
            List<IShape> vRet = new List<IShape>();
            foreach (IShape shape in _shapes)
            {
                vRet.Add(shape);
            }
            return vRet;
        }

        /// <summary>
        /// 获取图形列表（从后面到前面）
        /// </summary>
        /// <returns></returns>
        public List<IShape> GetShapesFromBottomToTop()
        {
            // Draw depends on this reversed copy to paint back shapes first.
            List<IShape> vRet = new List<IShape>();
            for (int i = (ShapesCount - 1); i >= 0; i--)
            {
                IShape shape = _shapes[i];
                vRet.Add(shape);
            }
            return vRet;
        }

        /// <summary>
        /// 更新滤波器
        /// </summary>
        public void UpdateFilterResource()
        {
            // Refreshes every shape, as each add method already does per shape.
            foreach (IShape shape in _shapes)
            {
                shape.UpdateFilterResource();
            }
        }
        #endregion

        #region Manipulating locked state
        /// <summary>
        /// The indices follow the current z-order, so any later reordering makes them point at
        /// different shapes.
        /// </summary>
        public List<int> GetLockedShapesIndex()
        {
            List<int> vLockedShapesIndex = new List<int>();
            int nIndex = 0;
            foreach (IShape shape in _shapes)
            {
                if (_vLockedShapes.ContainsItem(shape))
                    vLockedShapesIndex.Add(nIndex);
                nIndex++;
            }
            return vLockedShapesIndex;
        }

        public List<IShape> GetLockedShapes()
        {
            List<IShape> vLockedShapesIndex = new List<IShape>();
            foreach (IShape shape in _shapes)
            {
                if (_vLockedShapes.ContainsItem(shape))
                    vLockedShapesIndex.Add(shape);
            }
            return vLockedShapesIndex;
        }

        public void SetLockedShapes(List<int> vIndices)
        {
            // Replaces the locked set rather than merging into it. Indices with no shape are
            // ignored.
            _vLockedShapes.Clear();
            int nCount = vIndices != null ? vIndices.Count : 0;
            for(int i=0; i< nCount; ++i)
            {
                int nIndex = vIndices[i];
                IShape shape = GetShape(nIndex);
                if (shape != null)
                    _vLockedShapes.Add(shape);
            }
        }

        public void SetLockedShapes(List<IShape> vShapes)
        {
            _vLockedShapes.Clear();
            int nCount = vShapes != null ? vShapes.Count : 0;
            for (int i = 0; i < nCount; ++i)
            {
                IShape shape = vShapes[i];
                // Only shapes already in the layer can be locked; any others are dropped without
                // notice.
                if (_shapes.Contains(shape))
                    _vLockedShapes.Add(shape);
            }
        }
        #endregion

        #region IEnumerable
        /// <summary>
        /// Yields lazily from the live list, so changing the layer during a foreach over the layer
        /// throws InvalidOperationException.
        /// </summary>
        public IEnumerator<IShape> GetEnumerator()
        {
            foreach(IShape shape in _shapes)
            {
                yield return shape;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #endregion

        #region can be used to filter drawing operation
        private bool IsShapeInView(IShape shape, IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF extent = shape.Extent;
            return true;
        }
        #endregion
    }
}

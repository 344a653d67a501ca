/*
 * Describes a shape attached to another one by its type and size. A new instance has type None and
 * size 30 by 30; CopyFrom takes both values from another instance and ignores null.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    public class AssociatedShapeInfo
    {
        #region Default value definitions

        private const float DefaultSize = 30; 
        #endregion

        #region Properties

        public AssociatedShapeType AssociatedShapeType
        {
            get { return _type; }
            set { _type = value; }
        }
        public SizeF Size
        {
            get { return _size; }
            set { _size = value; }
        }
        #endregion

        #region Members

        private AssociatedShapeType _type;
        private SizeF _size;

        #endregion

        #region Public methods

        public AssociatedShapeInfo()
        {
            _type = AssociatedShapeType.None;
            _size = new SizeF(DefaultSize, DefaultSize);
        }

        public void CopyFrom(AssociatedShapeInfo data)
        {
            if (data == null)
                return;

            this.AssociatedShapeType = data.AssociatedShapeType;
            this.Size = data.Size;
        }

        public void Reset()
        {
            // Unlike the constructor, Reset leaves an empty 0 by 0 size rather than the 30 by 30
            // default.
            _type = AssociatedShapeType.None;
            _size = new SizeF();
        }
        #endregion
    }
}

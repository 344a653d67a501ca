/*
 * Holds a shape together with a rotation value and copies the pair in two ways. One is a full copy
 * through the shape's ICloneable clone. The other goes through the shape's
 * CloneWithoutEffectResources. The CopyFrom methods overwrite this instance, while the Clone
 * methods return a new one.
 */
using System;
using minoTec.Interface;

namespace minoTec.Render
{
    public class ChildShapeInfo : ICloneable
    {
        public double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }

        public IShape Shape
        {
            get
            {
                return _shape;
            }
            set
            {
                _shape = value;
            }
        }

        public ChildShapeInfo()
        {
            _rotation = 0;
            _shape = null;
        }

        public void CopyFrom(ChildShapeInfo data)
        {
            // A null source is ignored and leaves both fields as they were. A source whose Shape
            // is null throws a NullReferenceException on the Clone call below. If the clone is not
            // an IShape, `as` stores null.
            if (data != null)
            {
                _rotation = data.Rotation;
                _shape = ((ICloneable)data.Shape).Clone() as IShape;
            }
        }

        public void CopyWithoutEffectResourcesFrom(ChildShapeInfo data)
        {
            if (data != null)
            {
                _rotation = data.Rotation;
                _shape = data.Shape.CloneWithoutEffectResources();
            }
        }

        public ChildShapeInfo CloneWithoutEffectResources()
        {
            return new ChildShapeInfo() { Shape = _shape.CloneWithoutEffectResources(), Rotation = _rotation };
        }

        #region ICloneable Members

        public object Clone()
        {
            // Unlike CopyFrom, the hard cast throws InvalidCastException when the clone is not an
            // IShape. A null _shape throws NullReferenceException here and in
            // CloneWithoutEffectResources.
            return new ChildShapeInfo() { Shape = (IShape)((ICloneable)_shape).Clone(), Rotation = _rotation };
        }

        #endregion

        private double _rotation;
        private IShape _shape;
    }
}

/*
 * Wraps one owned IShape along with an alpha value and a zoom factor. AssignShape and CopyFrom
 * dispose the previous shape first, and CopyFrom stores a clone so source and copy never share a
 * shape. Init also resets the disposed flag, which lets the object be reused after Dispose.
 */
using System;

namespace minoTec.Interface
{
	public class WatermarkShapeInfo : IDisposable
	{
		#region Fields
		int _alpha = 255;
		double _zoom = 1.0;
		IShape _shape;
		#endregion

		#region Public Properties
		public IShape Shape
		{
			get
			{
				return _shape;
			}
		}

		public int Alpha
		{
			get
			{
				return _alpha;
			}
			set
			{
				_alpha = UtilValueRange.ClampToByte(value);
			}
		}

		/// <summary>
		/// Rotation lives on the shape itself. With no shape, the getter returns 0.0 and the setter
		/// does nothing.
		/// </summary>
		public double Rotation
		{
			get
			{
				if (_shape != null)
				{
					return _shape.Rotation;
				}
				return 0.0;
			}
			set
			{
				if (_shape != null)
				{
					_shape.Rotation = value;
				}
			}
		}

		public double ZoomFactor
		{
			get
			{
				return _zoom;
			}
			set
			{
				_zoom = value;
				UtilValueRange.ClampDouble(ref _zoom, 0.1, 1.0);
			}
		}
		#endregion

		#region Methods: Public
		public void Init()
		{
			ReleaseShape();
			_alpha = 255;
			_zoom = 1.0;
			_disposed = false;
		}

		~WatermarkShapeInfo()
		{
			Dispose(false);
		}
		#endregion

		#region IDisposable
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					ReleaseShape();
				}

				_disposed = true;
			}
		}

		bool _disposed = false;
		#endregion

		/// <summary>
		/// A null argument is ignored and leaves the current shape in place. Otherwise the given
		/// object becomes owned and is disposed on the next release.
		/// </summary>
		public void AssignShape(IShape shape)
		{
			if (shape == null) return;

			ReleaseShape();
			_shape = shape;
		}

		public void CopyFrom(WatermarkShapeInfo data)
		{
			if (data == null) return;

			ReleaseShape();
			_shape = (data.Shape == null) ? null : (data.Shape.Clone() as IShape);
			this.Alpha = data.Alpha;
			this.ZoomFactor = data.ZoomFactor;
		}

		private void ReleaseShape()
		{
			if (_shape != null)
			{
				_shape.Dispose();
				_shape = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Keeps the set of locked shapes as a list of references. LockShape and LockShapes skip shapes
 * that are already present, so each shape appears at most once. Unlocking removes matches from the
 * end of the list backwards. Enumeration walks the live list.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Manage locked shapes
	/// </summary>
	public class LockedShapeManager : IEnumerable<IShape>
	{
#region Attributes
		private List<IShape> _vLockedShapes;
#endregion

#region Properties
		public int Count
		{
			get
			{
				return _vLockedShapes.Count;
			}
		}
#endregion

#region Construction
		//////////////////////////////////////////////////////////////////////////
		//Construction
		public LockedShapeManager()
		{
			_vLockedShapes = new List<IShape>();
		}
#endregion

#region Members
		//////////////////////////////////////////////////////////////////////////
		//Members

		public void Clear()
		{
			_vLockedShapes.Clear();
		}

		/// <summary>
		///  Is shape locked
		/// </summary>
		public bool IsShapeLocked(IShape shape)
		{
			bool bExists = false;
			foreach (IShape each in _vLockedShapes)
			{
				// Comparing IShape values with == is reference comparison, so an equal but
				// distinct object counts as not locked.
				if (each == shape)
				{
					bExists = true;
					break;
				}
			}
			return bExists;
		}

		/// <summary>
		///  Add to locked shapes
		/// </summary>
		public void LockShape(IShape shape)
		{
			if (!IsShapeLocked(shape))
			{
				_vLockedShapes.Add(shape);
			}
		}

		public void LockShapes(List<IShape> shapes)
		{
			if (shapes == null)
				return;

			foreach (IShape each in shapes)
			{
				if (!IsShapeLocked(each))
				{
					_vLockedShapes.Add(each);
				}
			}
		}

		public void UnlockShapes(List<IShape> shapes)
		{
			// Walking backwards keeps RemoveAt from shifting elements that have not been visited
			// yet, so consecutive matches are all removed.
			for (int i = _vLockedShapes.Count - 1; i >= 0; i--)
			{
				IShape each = _vLockedShapes[i];
				if (shapes.Contains(each))
				{
					_vLockedShapes.RemoveAt(i);
				}
			}
		}

		public void UnlockAll()
		{
			_vLockedShapes.Clear();
		}
#endregion

#region Interfaces
		//////////////////////////////////////////////////////////////////////////
		//Interface IEnumerable
		#region IEnumerable<IShape> Members

		public IEnumerator<IShape> GetEnumerator()
		{
			// Changing the manager while this enumerator is in use makes the underlying List
			// enumerator throw.
			foreach (IShape each in _vLockedShapes)
			{
				yield return each;
			}
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion
#endregion
	}
}

using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
namespace minoTec.Utility
{
	/// <summary>
	/// This controller controls how mouse cursor to be diplayed.
	/// </summary>
	public class CursorController
	{
		/// <summary>Container for cursors.</summary>
		private Dictionary<CursorType, Cursor> _vCursors;

		/// <summary>Default ctor.</summary>
		public CursorController()
		{
			_vCursors = new Dictionary<CursorType, Cursor>();
		}

		/// <summary>Sets cursor for specific cursor type.</summary>
		/// <param name="id">Cursor type id.</param>
		/// <param name="cursor">The real Cursor object.</param>
		public void AddCursor( CursorType id, Cursor cursor )
		{
			// Assigning through the indexer replaces a cursor already registered for the same type
			// instead of throwing on duplicates.
			_vCursors[id] = cursor;
		}

		/// <summary>Gets cursor for specific cursor type.</summary>
		/// <param name="id">Cursor type id.</param>
		/// <returns>The real Cursor object.</returns>
		public Cursor GetCursor( CursorType id )
		{
			// Unregistered types return null, so callers must handle a missing cursor.
			if ( _vCursors.ContainsKey( id ) )
				return _vCursors[id];
			return null;
		}
	}
}

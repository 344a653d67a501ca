/*
 * Shows the wait cursor from construction until Dispose, and then puts back the cursor that was
 * current before.
 */
using System;
using System.Windows.Forms;

namespace minoTec.Utility
{
	/// <summary>
	/// A scoped object, to restore Cursor to its original value when dispose.
	/// </summary>
	public class AutoWaitCursor : IDisposable
	{
		#region Constructor and Destructor
		public AutoWaitCursor()
		{
			// Saved before the change; only Dispose restores it, because the finalizer path skips
			// CleanUp.
			_cursorOrg = Cursor.Current;
			
			Cursor.Current = Cursors.WaitCursor;
		}
		~AutoWaitCursor()
		{
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					CleanUp();
				}

				_disposed = true;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Variables
		bool _disposed;
		Cursor _cursorOrg;
		#endregion
		#region Methods
		void CleanUp()
		{
			Cursor.Current = _cursorOrg;
		}
		#endregion
	}
}

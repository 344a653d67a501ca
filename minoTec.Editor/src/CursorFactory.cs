/*
 * Keeps one shared set of mouse cursors for the editor and maps control-point types to cursor
 * kinds. The single instance is built lazily under a lock. Its constructor fills a dictionary with
 * standard WinForms cursors and with cursors loaded from embedded .cur resources. Callers ask for
 * a cursor by EditCursorType or pass a control-point type. With a rotation, frame handles are
 * handed to SizeCursorController to pick the resize cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	class CursorFactory
	{
		private static CursorFactory _instance;
		private Dictionary<EditCursorType, Cursor> _cursors;
		private SizeCursorController _sizeCursorController;

		private CursorFactory()
		{
			_cursors = new Dictionary<EditCursorType, Cursor>();
			_sizeCursorController = new SizeCursorController();
			// If any cursor throws while loading, the error is shown and no later entries are
			// added, so GetCursor returns null for those types.
			try
			{
				_cursors.Add(EditCursorType.Default, Cursors.Default);
				_cursors.Add(EditCursorType.Cross, Cursors.Cross);
				_cursors.Add(EditCursorType.SizeAll, Cursors.SizeAll);
				_cursors.Add(EditCursorType.SizeNS, Cursors.SizeNS);
				_cursors.Add(EditCursorType.SizeWE, Cursors.SizeWE);
				_cursors.Add(EditCursorType.SizeNWSE, Cursors.SizeNWSE);
				_cursors.Add(EditCursorType.SizeNESW, Cursors.SizeNESW);
				_cursors.Add(EditCursorType.InputText, Cursors.IBeam);

				Type type = GetType();
				// Cursor(Type, string) reads a manifest resource from the type's assembly, with
				// the name scoped by the type's namespace.
				_cursors.Add(EditCursorType.SelectPoint, new Cursor(type, "Resources.SimpleArrow.cur"));
				_cursors.Add(EditCursorType.Rotate, new Cursor(type, "Resources.Rotate.cur"));
				_cursors.Add(EditCursorType.Delete, new Cursor(type, "Resources.Delete.cur"));
				_cursors.Add(EditCursorType.AddVertex, new Cursor(type, "Resources.AddVertex.cur"));
				_cursors.Add(EditCursorType.Painter, new Cursor(type, "Resources.Painter.cur"));
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		public static CursorFactory GetInstance()
		{
			// The null check and the construction share s_syncObject, so concurrent first calls
			// build only one instance.
			lock (s_syncObject)
			{
				if (_instance == null)
				{
					_instance = new CursorFactory();
				}
			}
			return _instance;
		}

		/// <summary>
		/// Returns null for any type missing from the dictionary instead of throwing.
		/// </summary>
		public Cursor GetCursor(EditCursorType type)
		{
			Cursor cur = null;
			if (_cursors.ContainsKey(type))
			{
				cur = _cursors[type];
			}
			return cur;
		}

		public Cursor GetCursorForControlPoint(ControlPointType type)
		{
			EditCursorType cursorType = GetCursorTypeForControlPoint(type);
			return GetCursor(cursorType);
		}

		/// <summary>
		/// Gives the fixed mapping for an unrotated shape. Opposite sides share one resize cursor,
		/// and so do opposite corners. Rotation gets the rotate cursor, and every other type gets
		/// the point-select cursor.
		/// </summary>
		public EditCursorType GetCursorTypeForControlPoint(ControlPointType type)
		{
			EditCursorType cursorType = EditCursorType.Default;

			switch (type)
			{
				case ControlPointType.FrameRight:
				case ControlPointType.FrameLeft:
					return EditCursorType.SizeWE;

				case ControlPointType.FrameTop:
				case ControlPointType.FrameBottom:
					return EditCursorType.SizeNS;

				case ControlPointType.FrameLeftTop:
				case ControlPointType.FrameRightBottom:
					return EditCursorType.SizeNWSE;

				case ControlPointType.FrameRightTop:
				case ControlPointType.FrameLeftBottom:
					return EditCursorType.SizeNESW;

				case ControlPointType.Rotation:
					return EditCursorType.Rotate;

				default:
					return EditCursorType.SelectPoint;
			}
		}

		/// <summary>
		/// Frame handles are first turned into compass directions, for example FrameLeftTop becomes
		/// NorthWest. SizeCursorController then picks the cursor for that direction at the given
		/// rotation.
		/// </summary>
		public EditCursorType GetCursorTypeForControlPoint(ControlPointType type, double rotation)
		{
			EditCursorType cursorType = EditCursorType.Default;

			switch (type)
			{
				case ControlPointType.FrameLeft:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.West, rotation);
					break;
				case ControlPointType.FrameRight:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.East, rotation);
					break;
				case ControlPointType.FrameTop:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.North, rotation);
					break;
				case ControlPointType.FrameBottom:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.South, rotation);
					break;
				case ControlPointType.FrameLeftTop:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.NorthWest, rotation);
					break;
				case ControlPointType.FrameRightBottom:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.SouthEast, rotation);
					break;
				case ControlPointType.FrameRightTop:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.NorthEast, rotation);
					break;
				case ControlPointType.FrameLeftBottom:
					cursorType = _sizeCursorController.GetCursorType(SizeDirection.SouthWest, rotation);
					break;
				case ControlPointType.Rotation:
					cursorType = EditCursorType.Rotate;
					break;

				default:
					cursorType = EditCursorType.SelectPoint;
					break;
			}

			return cursorType;
		}

		private static object s_syncObject = new object();
	}
}

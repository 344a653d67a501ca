/*
 * Undoable command that grows or shrinks the font size of a set of shapes, either by one or to the
 * next size in the system font list, clamped to the system minimum and maximum. Execute walks the
 * shapes through ShapeTraverse and records each shape's size before changing it. Unexecute walks
 * them again to restore those sizes and then clears the record.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
	class CommandChangeFontSize : Command
	{
		private ShapeModifyController _modifyController;
		private ShapesCollection _shapes;
		/// <summary>
		/// The original size per shape, filled during Execute and consumed by Unexecute.
		/// </summary>
		private Dictionary<IShape, float> _orgShapeFontSize;
		private ChangeFontSizeOperation _operation;
		private float _minFontSize, _maxFontSize;
		private float[] _fontSizeList;

		public CommandChangeFontSize(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandChangeFontSize_Name;

			_orgShapeFontSize = new Dictionary<IShape, float>();
			_operation = ChangeFontSizeOperation.NoChange;

			SystemEnv env = SystemEnv.GetInstance();
			_minFontSize = env.MinFontSize;
			_maxFontSize = env.MaxFontSize;
			_fontSizeList = env.GetFontSizeList();
		} // end construcotr CommandChangeFontSize

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		} // end Init

		public void SetData(ShapesCollection shapes, ChangeFontSizeOperation operation)
		{
			_shapes = shapes;
			_operation = operation;
		} // end SetData

		public override void Execute()
		{
			if (_shapes != null)
			{
				_orgShapeFontSize.Clear();
				ShapeTraverse.ProcessShapes(_shapes, ChangeFontSizeForSimpleShape);
				_modifyController.SetSelectedShapes(_shapes);
			}
		} // end Execute

		public override void Unexecute()
		{
			if (_shapes != null)
			{
				ShapeTraverse.ProcessShapes(_shapes, RestoreFontSizeForSimpleShape);
				_modifyController.SetSelectedShapes(_shapes);
				_orgShapeFontSize.Clear();
			}
		} // end Unexecute

		private void ChangeFontSizeForSimpleShape(IShape shape)
		{
			if (shape != null)
			{
				// Only the first size seen for a shape is recorded, so undo returns to the size it
				// had before this command.
				if (!_orgShapeFontSize.ContainsKey(shape))
				{
					_orgShapeFontSize.Add(shape, shape.StyleSettings.FontSettings.Size);
				}
				// find the next new font size and set it to the shape
				float newFontSize = CalcFontSize(shape.StyleSettings.FontSettings.Size, _operation);
				shape.StyleSettings.FontSettings.Size = newFontSize;
			}
		} // end ChangeFontSizeForSimpleShape

		private void RestoreFontSizeForSimpleShape(IShape shape)
		{
			if (shape != null && _orgShapeFontSize.ContainsKey(shape))
			{
				shape.StyleSettings.FontSettings.Size = _orgShapeFontSize[shape];
			}
		} // end RestoreFontSizeForSimpleShape

		private float CalcFontSize(float currentSize, 
			ChangeFontSizeOperation operation)
		{
			float fontSize = currentSize;
			switch (operation)
			{
				case ChangeFontSizeOperation.IncreaseByOne:
					fontSize = fontSize + 1;
					break;
				case ChangeFontSizeOperation.DecreaseByOne:
					fontSize = fontSize - 1;
					break;
				case ChangeFontSizeOperation.IncreaseToNextLarger:
					fontSize = FindNextLargerFont(currentSize);
					break;
				case ChangeFontSizeOperation.DecreaseToNextSmaller:
					fontSize = FindNextSmallerFont(currentSize);
					break;
				case ChangeFontSizeOperation.NoChange:
				default:
					break;
			} // end switch

			// Every result, including the fallbacks below, is kept within the system minimum and
			// maximum.
			UtilValueRange.ClampFloat(ref fontSize, _minFontSize, _maxFontSize);

			return fontSize;
		} // end CalcFontSize

		private float FindNextLargerFont(float currentSize)
		{
			float newSize = currentSize;
			int nLen = _fontSizeList.Length;
			int i;

			// Takes the first list entry above the current size; with a list of 8, 10, 12, a size
			// of 11 becomes 12.
			for (i = 0; i < nLen; i++)
			{
				if (_fontSizeList[i] > currentSize)
				{
					newSize = _fontSizeList[i];
					break;
				}
			}

			// The loop ran to the end without a match, so the size grows by 10 instead; for
			// example, 12 becomes 22 before clamping.
			if (i >= nLen)
			{
				newSize = currentSize + 10;
			}

			return newSize;
		} // end FindNextLargerFont

		private float FindNextSmallerFont(float currentSize)
		{
			float newSize = currentSize;
			int nLen = _fontSizeList.Length;
			int i;

			// Scans from the end for the last entry below the current size; with 8, 10, 12, a size
			// of 11 becomes 10.
			for (i = nLen - 1; i >= 0; i--)
			{
				if (_fontSizeList[i] < currentSize)
				{
					newSize = _fontSizeList[i];
					break;
				}
			}

			if (i < 0)
			{
				// No smaller entry exists, so the size drops by one; for example, 8 becomes 7
				// before clamping.
				newSize = currentSize - 1;
			}

			return newSize;
		} // end FindNextSmallerFont

	} // end CommandChangeFontSize
} // end namespace minoTec.Editor

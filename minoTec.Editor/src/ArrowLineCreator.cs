/*
 * Gives new arrow lines the base line defaults, then copies the start and end arrow settings from
 * _defaultSettings into the shape's line style.
 */
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape creator for arrow line.
	/// </summary>
	internal class ArrowLineCreator : LineCreator
	{
		#region Override
		
		protected override void SetDefaultSettingsForShape()
		{
			base.SetDefaultSettingsForShape();

			_shape.StyleSettings.LineSettings.StartArrow.CopyFrom(
				_defaultSettings.StartArrow);
			_shape.StyleSettings.LineSettings.EndArrow.CopyFrom(
				_defaultSettings.EndArrow);
		}

		#endregion
	}
}

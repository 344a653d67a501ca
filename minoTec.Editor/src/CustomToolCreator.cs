/*
 * Places a shape built from a custom toolbox item. An image item becomes a new image shape, and a
 * shape item is restored from its stored string. The shape is created lazily on mouse move or left
 * release. It follows the pointer in image coordinates and is finished on left release. A flag
 * remembers whether the pointer was last inside the picture box.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	class CustomToolCreator : ShapeCreator
	{
		private CustomToolItem _customToolItem;

		private bool _bMouseInClientRegion;

		public CustomToolCreator(CustomToolItem customToolItem)
		{
			_customToolItem = customToolItem;
		}

		/// <summary>
		/// Returns true only on the first call after the pointer leaves the client area. A call
		/// inside sets the flag and returns false. The next call outside returns true and clears
		/// the flag, and later calls outside return false.
		/// </summary>
		public bool NeedRedraw()
		{
			bool bNeedRedraw = false;
			if (_picBox.ClientContainsCursor())
			{
				bNeedRedraw = false;
				_bMouseInClientRegion = true;
			}
			else
			{
				bNeedRedraw = _bMouseInClientRegion;
				_bMouseInClientRegion = false;
			}
			return bNeedRedraw;
		}

		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			Cursor cur = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
			SetCursor(cur);

			if (_customToolItem != null)
				CheckShapeObject();
			SetShapePosition(_shape, e.X, e.Y);
			_bMouseInClientRegion = true;
			Refresh();
		}

		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
            {
				if (_customToolItem != null)
				{
					CheckShapeObject();
					SetShapePosition(_shape, e.X, e.Y);
				}

				_bMouseInClientRegion = false;
				FinishCreatingGraphic(_shape, null);
			}
		}

		protected override void CheckShapeObject()
		{
			// The shape is created only once. Item types other than Image and Shape leave it null,
			// and SetShapePosition then skips the move.
			if (_shape != null)
				return;

			switch(_customToolItem.ItemType)
			{
				case ExtendedToolboxItemType.Image:
					_shape = new ShapeImage();
					ConfigShape(_shape as ShapeImage);
					break;

				case ExtendedToolboxItemType.Shape:
					_shape = PersistHelper.RestoreShapeFromString(_customToolItem.ShapeData);
					if (_shape != null)
						_shape.UpdateResource();
					break;
			}
		}

		public override void Cancel()
		{
			_bMouseInClientRegion = false;
			base.Cancel();
		}

		private void ConfigShape(ShapeImage shape)
		{
			shape.UpdateImageData(_customToolItem.Name, _customToolItem.ImageData);
			shape.UpdateSizeWithImage();
			SetShapeProperty(shape);
		}

		private void SetShapePosition(IShape shape, int xView, int yView)
		{
			float x, y;
			// Converts to image coordinates first, so the constraint and the move both work in
			// image space.
			FromViewToImage(xView, yView, out x, out y);

			if (shape != null)
			{
				ConstrainMovement(ref x, ref y);
				UtilShape.MoveShapeTo(shape, x, y);
			}
		}

		private void SetShapeProperty(ShapeImage shape)
		{
			if ((_customToolItem != null) && (shape != null))
			{
				shape.StyleSettings.LineSettings.OutlineType = OutlineType.None;
				shape.Rotation = _customToolItem.Rotation;
				shape.StyleSettings.FillSettings.EmbeddedImage.Alpha = _customToolItem.Alpha;
			}
		}
	}
}

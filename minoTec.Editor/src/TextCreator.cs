using System.Drawing;
using System.Windows.Forms;

using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// This class is responsible for creating a text shape by user.
    /// </summary>
    internal class TextCreator : ShapeCreator
    {
        private ISpecialCharSymbolSettings _specialCharSettings;

        public TextCreator(ISpecialCharSymbolSettings specialCharSettings)
        {
            _specialCharSettings = specialCharSettings;
        }

        /// <summary>
        /// Shows the text-input cursor on every move, since this creator has no drag phase.
        /// </summary>
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            Cursor cursor = CursorFactory.GetInstance().GetCursor(EditCursorType.InputText); 
            SetCursor(cursor);
        }

        public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			// Only process the event of left button.
			if( e.Button == MouseButtons.Left )
			{
				int xView = e.X;
				int yView = e.Y;
				int nClickTime; // The number of times the mouse button was pressed and released. 
	
				nClickTime		= e.Clicks;

                // Only a single click starts input; the IsEditing flag stops a second dialog
                // opening while one is active.
                if (nClickTime == 1 && !IsEditing)
				{
					StartEdit(xView, yView);
				}
			}
		}

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeText();
                SetDefaultSettingsForShape();
                // Text shapes start with no outline or fill, overriding the defaults applied just
                // above.
                _shape.StyleSettings.LineSettings.OutlineType = OutlineType.None; // Default line type should be 'None'.
                _shape.StyleSettings.FillSettings.FillType = FillType.None; // Default fill type is 'None', for it's more appropriate in 
                //                                                             most cases. User can customize it later for special purposes.
            }
        }
        
        /// <summary>
		/// This method will be invoked when an mouse click event is detected by Draw Board.
		/// It will let the user input text and generate a text shape object.
		/// </summary>
		/// <param name="xView">
		/// An x coordinate of a pressed mouse button in view space.
		/// </param>
		/// <param name="yView">
		/// An y coordinate of a pressed mouse button in view space.
		/// </param>
		private void StartEdit(int xView, int yView)
		{
            // Set before the modal dialog so clicks during it do not start another edit.
            IsEditing = true;

            string strText;
            TextRightToLeft rtl;

            TextInputController txtInputCtrl = new TextInputController(_specialCharSettings);
            // A cancelled dialog or empty text abandons creation, so no empty text shape is ever
            // produced.
            if (txtInputCtrl.EditText(out strText, out rtl) && !string.IsNullOrEmpty(strText))
            {
                CreateShapeObject(xView, yView, strText, rtl);
                FinishCreatingGraphic(_shape, null);
            }
            else
            {
                this.Cancel();
            }
		}

        /// <summary>
        /// Create the shape with specific text.
        /// </summary>
        private void CreateShapeObject(int xView, int yView, string strText, TextRightToLeft rtl)
        {
            CheckShapeObject();

            ShapeText shapeText = _shape as ShapeText;
            shapeText.BlockText.Text = strText;
            shapeText.BlockText.RightToLeft = rtl;

            // Determine the position of the shape.
            float x, y;
            FromViewToImage(xView, yView, out x, out y);
            // Constraining happens in image space, after conversion, before the text is sized at
            // that point.
            ConstrainMovement(ref x, ref y);

            // Resize the shape to fit the text.
            using (Graphics g = _picBox.CreateGraphicsFromControl())
            {
                UtilText.AutoResizeForTextShapeAt(g, shapeText, x, y);
            }
        }
    }
}

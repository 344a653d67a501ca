/*
 * Places a number stamp at the pointer on each left mouse release, labelled with the document's
 * next number string, then advances that number. Moving the mouse only shows a cross cursor.
 */
using System.Windows.Forms;

using minoTec.Utility;

using minoTec.Interface;

namespace minoTec.Editor
{
    internal class NumberStampCreator : ShapeCreator
    {
        private IPicDocument _picDoc;
        private NumberStampSettings _settings;

        public NumberStampCreator(IPicDocument picDoc, NumberStampSettings settings)
        {
            _picDoc = picDoc;
            _settings = settings;

            _canDeleteObjectsDuringCreation = true;
        }

        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            Cursor cursor = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cursor);
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                float x, y;
                FromViewToImage(e.X, e.Y, out x, out y);

                ConstrainMovement(ref x, ref y);

                // With Ctrl held and second-level numbering on, the document's number is advanced
                // by its fast step before the stamp is made, so this stamp already shows the
                // advanced value.
                if (UtilKeyboard.IsCtrlKeyPressed() && _settings.SecondLevelNumberSettings.UseSecondLevelNumber)
                {
                    _picDoc.FastIncreaseNextNumberStampValue();
                }

                _shape = StampHelper.CreateNumberStampShapeAt(_settings, _picDoc.NextNumberStampStringValue, x, y);

                FinishCreatingGraphic(_shape, null);
                
                // The number advances only after the shape is finished, so the next click gets the
                // following value.
                _picDoc.IncreaseNextNumberStampValue();
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // Builds a stamp at the origin with the current number when no shape exists yet,
                // without advancing the number.
                _shape = StampHelper.CreateNumberStampShapeAt(_settings, _picDoc.NextNumberStampStringValue, 0, 0);
            }
        }
    }
}

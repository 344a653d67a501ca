/*
 * Places a letter stamp on each left mouse release, at the release position converted to image
 * space and constrained, then hands the shape on with FinishCreatingGraphic. The letter comes from
 * the document's running counter, raised to at least the configured start character, and the
 * counter is advanced after each stamp.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// Summary description for LetterStampCreator.
    /// </summary>
    internal class LetterStampCreator : ShapeCreator
    {
        private IPicDocument                _picDoc;
        private minoTec.Interface.LetterStampSettings  _settings;

        public LetterStampCreator(IPicDocument picDoc, 
                                                        minoTec.Interface.LetterStampSettings settings )
        {
            _picDoc = picDoc;
            _settings = settings;

            _canDeleteObjectsDuringCreation = true;
        }

        public override void OnMouseMove( object sender, MouseEventArgs e )
        {
            Cursor cur = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cur);

        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The values are compared as 16-bit numbers: with a next value of 'A' and
                // StartChar 'C', 'C' is used. Storing it back before IncreaseNextLetterStampValue
                // makes the counter continue from the letter just used.
                char ch = (char)System.Math.Max((ushort)_picDoc.NextLetterStampValue,
                                                                (ushort)_settings.StartChar);

                _picDoc.NextLetterStampValue = ch;

                // increase
                _picDoc.IncreaseNextLetterStampValue();

                float xImage, yImage;
                FromViewToImage((float)e.X, (float)e.Y, out xImage, out yImage);
                ConstrainMovement(ref xImage, ref yImage);

                _shape = StampHelper.CreateLetterStampShapeAt(_settings, ch, xImage, yImage);

                FinishCreatingGraphic(_shape, null);
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // Builds a stamp at the origin with the same letter choice, but leaves the counter
                // untouched.
                char ch = (char)System.Math.Max((ushort)_picDoc.NextLetterStampValue,
                                                               (ushort)_settings.StartChar);

                _shape = StampHelper.CreateLetterStampShapeAt(_settings, ch, 0.0f, 0.0f);
            }
        }
    }
}

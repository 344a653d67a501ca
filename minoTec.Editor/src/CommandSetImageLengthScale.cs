/*
 * Applies a new image length scale to the document, with undo, and can also add a linear dimension
 * shape that shows the length. Execute first saves each scale bar's text in _scalebars, then saves
 * the document's current scale info, applies _dataCur and recalculates every saved scale bar.
 * Unexecute applies the saved scale info, recalculates the bars, puts the saved text back and
 * removes the added shape.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CommandSetImageLengthScale : Command
    {
        /// <summary>
        /// New settings
        /// </summary>
        private ImageLengthScaleInfo                  _dataCur;

        /// <summary>
        /// Original settings
        /// </summary>
        private ImageLengthScaleInfo                  _dataOrg;

        /// <summary>
        /// All scalebars with previous text.
        /// </summary>
        private Dictionary<IShape, string>            _scalebars;

        /// <summary>
        /// Shape for displaying scale length in document
        /// </summary>
        private ShapeLinearDimension                  _associatedShape;

        private ShapeModifyController                 _modifyController;

        public CommandSetImageLengthScale(IPicDocument doc, ShapeModifyController modifyController)
            : base(doc)
        {
            _name             = Properties.Resources.CommandSetImageLengthScale_Name;
            _modifyController = modifyController;
            _dataCur          = new ImageLengthScaleInfo();
            _dataOrg          = new ImageLengthScaleInfo();
            _scalebars        = new Dictionary<IShape, string>();
            _associatedShape  = null;
        }

        public override void Execute()
        {
            // The text is saved before the scale changes, because UpdateScaleBars rewrites it from
            // the new scale.
            BackupScaleBarText();

            _dataOrg.CopyFrom(_doc.ScaleInfo);

            _doc.UpdateWithScaleInfo(_dataCur);

            UpdateScaleBars();

            // The dimension shape is optional; when SetData was given null, no shape is added or
            // removed.
            if (_associatedShape != null)
            {
                _doc.AddShape(_associatedShape);

                _modifyController.SetSelectedShape(_associatedShape);
            }
        }

        public override void Unexecute()
        {
            _doc.UpdateWithScaleInfo(_dataOrg);

            UpdateScaleBars();

            // Runs after UpdateScaleBars so the saved text replaces whatever the recalculation
            // wrote.
            RestoreScaleBarText();

            if (_associatedShape != null)
            {
                _doc.DeleteShape(_associatedShape);

                _modifyController.SetSelectedShape(null);
            }
        }

        public void SetData(ImageLengthScaleInfo data, ShapeLinearDimension associatedShape)
        {
            _dataCur.CopyFrom(data);

            _associatedShape = associatedShape;
        }

        #region Handle scalebar text

        private void BackupScaleBarText()
        {
            List<IShape> shapes = _doc.GetShapesByType((int)Interface.ShapeType.ScaleBar);
            if (shapes == null)
                return;

            // The map is cleared only when the document returns a list, so a null result leaves
            // the map from the previous run in place.
            _scalebars.Clear();

            foreach (IShape shape in shapes)
            {
                ShapeScaleBar scaleBar = shape as ShapeScaleBar;
                // Skips shapes that are not ShapeScaleBar and skips repeats, since Dictionary.Add
                // throws on a key it already holds.
                if (scaleBar != null && !_scalebars.ContainsKey(scaleBar))
                    _scalebars.Add(scaleBar, scaleBar.BlockText.Text);
            }
        }

        private void RestoreScaleBarText()
        {
            foreach (KeyValuePair<IShape, string> pair in _scalebars)
            {
                ShapeScaleBar scaleBar = pair.Key as ShapeScaleBar;
                if (scaleBar != null)
                    scaleBar.BlockText.Text = pair.Value;
            }
        }

        private void UpdateScaleBars()
        {
            foreach (KeyValuePair<IShape, string> pair in _scalebars)
            {
                ShapeScaleBar scaleBar = pair.Key as ShapeScaleBar;
                if (scaleBar != null)
                    scaleBar.UpdateLayoutAndText();
            }
        }

        #endregion
    }
}

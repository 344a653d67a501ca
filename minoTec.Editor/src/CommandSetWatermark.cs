/*
 * Replaces the document's watermarks, with undo: Execute applies _dataCur and Unexecute applies
 * _dataOrg, and SetData fills both.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Update watermark for PicEditor document.
    /// </summary>
    class CommandSetWatermark : Command
    {
		WatermarkInfoGroup         _dataCur;
		WatermarkInfoGroup         _dataOrg;

        public CommandSetWatermark(IPicDocument doc)
            : base(doc)
        {
            _name    = Properties.Resources.CommandSetWatermark_Name;
			_dataCur = new WatermarkInfoGroup();
			_dataOrg = new WatermarkInfoGroup();
        }

         /// <summary>
        /// Update document with new watermark
        /// </summary>
        public override void Execute()
        {
            _doc.SetWatermarks(_dataCur);
        }

        /// <summary>
        /// Restore document with old watermark
        /// </summary>
        public override void Unexecute()
        {
            _doc.SetWatermarks(_dataOrg);
        }

        public override void ReleaseResource()
        {
            // Each group is disposed and then set to null, so a second ReleaseResource call does
            // nothing.
            if (_dataCur != null)
            {
                _dataCur.Dispose();
                _dataCur = null;
            }

            if (_dataOrg != null)
            {
                _dataOrg.Dispose();
                _dataOrg = null;
            }
        }

        /// <summary>
        /// Set watermark data
        /// </summary>
        public void  SetData(WatermarkInfoGroup originalWatermark, WatermarkInfoGroup currentWatermark, IWatermarkTextSubstituter textSubstituter)
        {
            // Loads both groups into objects the command created and owns, which ReleaseResource
            // later disposes.
            _dataOrg.CopyFrom(originalWatermark);
            _dataCur.CopyFrom(currentWatermark);

            if (textSubstituter == null)
                return;

            // Text variables are substituted only in the new watermark, so the original is
            // restored exactly as it was given.
            textSubstituter.ProcessTextVariables(_dataCur);
        }
    }
}

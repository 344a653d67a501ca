/*
 * Draws watermarks over the picture box image: the constructor hooks the box's after-draw event,
 * SetWatermarkReference supplies the group to draw, and Draw only asks the box to refresh, which
 * raises the event and reaches the handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Document;

namespace minoTec.Editor
{
    public class PicBoxWatermarkDrawer
    {
        private WatermarkDrawer _drawer;
        private IPicBox _picBox;
        private WatermarkInfoGroup _watermarks;
        
        public PicBoxWatermarkDrawer(IPicBox picBox)
        {
            _picBox = picBox;
            _drawer = new WatermarkDrawer();
            _picBox.AfterDrawImage += new AfterDrawImageEventHandler(_picBox_AfterDrawImage);
        }

        public void SetWatermarkReference(WatermarkInfoGroup watermarks)
        {
            _watermarks = watermarks;
        }

        public void Draw()
        {
            _picBox.RefreshImage();
        }

        /// <summary>
        /// Drawing errors go to LogHelper.ShowError rather than being thrown out of the draw event.
        /// </summary>
        private void _picBox_AfterDrawImage(object sender, DrawImageEventArgs e)
        {
            try
            {
                _drawer.DrawWatermark(_watermarks, e.Graphics, _picBox.ImageSpaceConverter);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}

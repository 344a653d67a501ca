/*
 * Wraps the WatermarkInfoGroup passed in at construction, together with a WatermarkDrawer. The
 * setters fill or replace that group's watermarks, and drawing happens only while the group's
 * IsValid flag is set.
 */
using minoTec.Interface;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Document
{
    class WatermarkController
    {
        private WatermarkInfoGroup _watermarks;
        private WatermarkDrawer _drawer;

        #region Properties
        /// <summary>
        /// Reads and writes the group's IsValid flag directly; DrawWatermark does nothing while it
        /// is false.
        /// </summary>
        public bool HasWatermark
        {
            get { return _watermarks.IsValid; }
            set { _watermarks.IsValid = value; }
        }

        public WatermarkInfoGroup Watermarks
        {
            get { return _watermarks; }
        }
        #endregion

        public WatermarkController(WatermarkInfoGroup watermarks)
        {
            _watermarks = watermarks;
            _drawer = new WatermarkDrawer();
        }

        /// <summary>
        /// Leaves IsValid unchanged, unlike AssignWatermarks.
        /// </summary>
        public void SetWithWatermark(List<WatermarkInfo> watermarks)
        {
            _watermarks.SetWatermarks(watermarks);
        }

        /// <summary>
        /// 设置水印
        /// </summary>
        /// <param name="watermarks"></param>
        public void SetWatermarks(WatermarkInfoGroup watermarks)
        {
            _watermarks.CopyFrom(watermarks);
        }

        public void AssignWatermarks(List<WatermarkInfo> watermarks)
        {
            _watermarks.AssignWatermarks(watermarks);

            int nWatermarkCount = watermarks != null ? watermarks.Count : 0;
            // A null or empty list marks the group invalid, so nothing is drawn; any watermark
            // makes it valid.
            _watermarks.IsValid = nWatermarkCount > 0;
        }

        /// <summary>
        /// 设置水印和替换器
        /// </summary>
        /// <param name="watermarks"></param>
        /// <param name="textSubstituter"></param>
        public void SetWatermarks(WatermarkInfoGroup watermarks, IWatermarkTextSubstituter textSubstituter)
        {
            // 设置水印
            _watermarks.CopyFrom(watermarks);

            // 处理水印中的文本变量
            if (textSubstituter == null)
                return;
            // Runs on the controller's own group after CopyFrom, so text variables are processed
            // there and not in the argument group.
            textSubstituter.ProcessTextVariables(_watermarks);
        }

        /// <summary>
        /// 绘制水印
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        public void DrawWatermark(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (HasWatermark)
            {
                _drawer.DrawWatermark(_watermarks, g, imageSpaceConverter);
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // Releases the watermarks, then clears the flag so later DrawWatermark calls draw
            // nothing until IsValid is set again.
            _watermarks.ReleaseWatermarks();
            _watermarks.IsValid = false;
        }
    }
}

/*
 * Shows a preview line with arrowheads in _pnlPreview so a LineArrowHead can be seen as it would
 * be drawn. A single ShapeLine, owned by the control and disposed with it, holds the arrowheads
 * and line color. SetData and SetPreviewLineColor copy values into its LineSettings and then call
 * Preview, which repaints the panel through _pnlPreview_Paint. ResetPreviewLine recomputes the
 * line's end points from the panel size and ArrowFocus. It runs on Load, on panel resize once a
 * handle exists, and whenever ArrowFocus is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Editor;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class UCLineArrowHeadPreviewer : UserControl
    {
        //-------------------------------------------------------------
        /// <summary>
        /// <para>Define</para>
        /// </summary>

        private const int DefaultMargin = 12;

        //-------------------------------------------------------------
        /// <summary>
        /// <para>Member Variables</para>
        /// </summary>
        /// 

        int _contentMargin = DefaultMargin;

        /// <summary>
        /// Kept apart from _pnlInfo.Visible so that a value set before the control loads is applied
        /// again by the Load handler.
        /// </summary>
        bool _showCaption = true;

        /// <summary>
        /// A line for preview.
        /// </summary>
        minoTec.Render.ShapeLine _shape = null;
        /// <summary>
        /// Color for the line to preview.
        /// </summary>
        minoTec.Interface.SimpleColor _previewLineColor = minoTec.Interface.SimpleColor.Black;

        /// <summary>
        /// See <see cref="ArrowFocus"/>
        /// </summary>
        minoTec.Interface.PreviewArrowFocus _focusEndPart = PreviewArrowFocus.None;

        //-------------------------------------------------------------
        /// <summary>
        /// <para>Properties</para>
        /// </summary>
        /// 

        /// <summary>
        /// A flag that indicates whether to show the caption of previewing area.
        /// </summary>
        public bool ShowCaption
        {
            get { return _showCaption; }
            set 
            {
                _showCaption = value;
                _pnlInfo.Visible = _showCaption;
            }
        }

        /// <summary>
        /// Setting the focus clears the arrowhead at the opposite end, so only the focused end
        /// keeps one; with None both arrowheads are kept. The line is then laid out again, because
        /// its end points also depend on the focus.
        /// </summary>
        public minoTec.Interface.PreviewArrowFocus ArrowFocus
        {
            get { return _focusEndPart; }
            set 
            { 
                _focusEndPart = value;
                OutlineSettings ls = null;

                if (_shape != null)
                {
                    ls = _shape.StyleSettings.LineSettings;
                }

                if (ls != null)
                {
                    switch (_focusEndPart)
                    {
                        case minoTec.Interface.PreviewArrowFocus.End:
                            ls.StartArrow.Reset();
                            break;

                        case minoTec.Interface.PreviewArrowFocus.Begin:
                            ls.EndArrow.Reset();
                            break;
                    }

                }

                ResetPreviewLine();
            }
        }

        //-------------------------------------------------------------
        /// <summary>
        /// <para>Constructor Functions</para>
        /// </summary>

        public UCLineArrowHeadPreviewer()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            // The color is set here because the one-argument SetData never applies it.
            _shape = new ShapeLine();
            _previewLineColor = minoTec.Interface.SimpleColor.Black;
            _shape.StyleSettings.LineSettings.Color.CopyFrom(_previewLineColor);
        }

        //-------------------------------------------------------------
        /// <summary>
        /// <para>Public Methods</para>
        /// </summary>
        /// 


        public void SetData(LineArrowHead data)
        {
            // A null head clears both ends. Otherwise the head is copied to the end chosen by
            // ArrowFocus and the other end is cleared, and with no focus both ends get a copy.
            // Unlike the two-argument overload, this one does not re-apply the line color.
            OutlineSettings ls = _shape.StyleSettings.LineSettings;

            if (data == null)
            {
                ls.StartArrow.Reset();
                ls.EndArrow.Reset();
            }
            else
            {
                switch (_focusEndPart)
                {
                    case minoTec.Interface.PreviewArrowFocus.End:
                        ls.StartArrow.Reset();
                        ls.EndArrow.CopyFrom(data);
                        break;

                    case minoTec.Interface.PreviewArrowFocus.Begin:
                        ls.StartArrow.CopyFrom(data);
                        ls.EndArrow.Reset();
                        break;

                    default:
                        ls.StartArrow.CopyFrom(data);
                        ls.EndArrow.CopyFrom(data);
                        break;
                }
            }


            Preview();
        }

        /// <summary>
        /// Each end is set on its own, whatever ArrowFocus is, and a null argument clears that end.
        /// The color is copied again so the shape matches _previewLineColor before repainting.
        /// </summary>
        public void SetData(LineArrowHead startArrow, LineArrowHead endArrow)
        {
            OutlineSettings ls = _shape.StyleSettings.LineSettings;

            if (startArrow == null)
            {
                ls.StartArrow.Reset();
            }
            else
            {
                ls.StartArrow.CopyFrom(startArrow);
            }

            if (endArrow == null)
            {
                ls.EndArrow.Reset();
            }
            else
            {
                ls.EndArrow.CopyFrom(endArrow);
            }

            ls.Color.CopyFrom(_previewLineColor);

            Preview();
        }

        public void Preview()
        {
            // Refresh invalidates the panel and repaints it at once, so the new shape settings are
            // on screen before this returns.
            _pnlPreview.Refresh();
        }

        public void SetPreviewLineColor(minoTec.Interface.SimpleColor cr)
        {
            // The value is stored in _previewLineColor first so that later two-argument SetData
            // calls reuse it.
            _previewLineColor.CopyFrom(cr);

            _shape.StyleSettings.LineSettings.Color.CopyFrom(_previewLineColor);

            Preview();
        }

        private void ResetPreviewLine()
        {
            if (_shape != null)
            {
                // The line sits on the panel's vertical center, inset by _contentMargin on both
                // sides. With a 300-pixel panel and margin 12, rc spans x 12 to 288 with width
                // 276, so m is 12 + 92 = 104 and r is 12 + 184 = 196. The integer division by 3
                // drops any remainder.
                Rectangle rc = new Rectangle(_contentMargin, 0, _pnlPreview.Width - (_contentMargin*2),
                                                                _pnlPreview.Height);
                float m = rc.X + (rc.Width / 3);
                float r = rc.X + ((rc.Width / 3) * 2);
                float c = rc.Y + (rc.Height / 2);

                List<PointF> pts = new List<PointF>();
                // With End focus the line runs from the left inset to r, leaving the right third
                // empty. With Begin it runs from m to the right inset. Otherwise it spans the full
                // inset width.
                switch (_focusEndPart)
                {
                    case minoTec.Interface.PreviewArrowFocus.End:
                        pts.Add(new PointF(rc.X, c));
                        pts.Add(new PointF(r, c));
                        break;

                    case minoTec.Interface.PreviewArrowFocus.Begin:
                        pts.Add(new PointF(m, c));
                        pts.Add(new PointF(rc.Right, c));
                        break;

                    default:
                        pts.Add(new PointF(rc.X, c));
                        pts.Add(new PointF(rc.Right, c));
                        break;
                }

                _shape.SetData(pts);
            }
        }

        //-------------------------------------------------------------
        /// <summary>
        /// <para>Event Handlers</para>
        /// </summary>
        /// 



        private void _pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int panelWidth = _pnlPreview.Width;
                int panelHeight = _pnlPreview.Height;
                Graphics g = e.Graphics;

                // The helper lives in a using block so it is disposed as soon as the shape is
                // drawn; the converter's canvas covers the whole panel from 0,0.
                using (AutoRestoreGraphics ag = new AutoRestoreGraphics(g, GraphicsQuality.High))
                {
                    ImageSpaceConverter sc = new ImageSpaceConverter(panelWidth, panelHeight);
                    sc.UpdateCanvas(0, 0, panelWidth, panelHeight);

                    _shape.Draw(g, sc);
                }
            }
            catch (Exception err)
            {
                // Paint errors are shown through LogHelper instead of escaping the paint event.
                LogHelper.ShowError(err);
            }
        }

        private void _pnlPreview_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel can be resized during InitializeComponent, before a handle exists; the
                // Load handler does the first layout instead.
                if (this.IsHandleCreated)
                {
                    ResetPreviewLine();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void UCLineArrowPreviewer_Load(object sender, EventArgs e)
        {
            try
            {
                _pnlInfo.Visible = _showCaption;

                this.ResetPreviewLine();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_shape != null)
                {
                    // The shape is disposed and set to null; ResetPreviewLine checks for null and
                    // then skips its work.
                    _shape.Dispose();
                    _shape = null;
                }
            }

            base.Dispose(disposing);
        }

    }
}

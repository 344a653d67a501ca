/*
 * Tracks a rubber-band selection drag and draws it. StartDragging records the anchor in both view
 * and image coordinates. DragMove updates the current corner while the left button is held.
 * FinishDragging ends the drag and, if the view point moved, raises AfterCreateSelectionBox with
 * the box in image coordinates. Draw works only during a drag and uses view coordinates. The
 * optional size label reports the image-space extent. The caller supplies both coordinate pairs on
 * every call, so this class does no conversion between them.
 */
using System.Drawing;
using System.Windows.Forms;

using minoTec.Render;
using minoTec.Utility;
using minoTec.Interface;
using System.Drawing.Drawing2D;

namespace minoTec.Editor
{
    public class SelectionBoxController
    {
        /// <summary>
        /// Subscribers receive the finished box in image coordinates, built from the image anchor
        /// and release point.
        /// </summary>
        public AfterCreateSectionBoxEventHandler AfterCreateSelectionBox;

        /// <summary>
        /// Frame colours 1 and 2 are pushed into _frameDrawer by their property setters.
        /// _crSelectionRect is the fill, read again on each Draw.
        /// </summary>
        private Color _crSelectionRectFrame1;
        private Color _crSelectionRectFrame2;
        private Color _crSelectionRect;

        private InfoBoxDrawer _infoBoxDrawer;

        private float _xViewOrg;    // original view position
        private float _yViewOrg;

        private float _xViewCur;    // current mouse drao point
        private float _yViewCur;

        /// <summary>
        /// The image-space anchor and current point feed the event rectangle and the size label,
        /// while the view-space pair is used for drawing.
        /// </summary>
        private float _xImageOrg;
        private float _yImageOrg;

        private float _xImageCur;
        private float _yImageCur;

        private bool _isDragging;

		private DashBoxDrawer _frameDrawer;
		
		private IImageSpaceConverter _imageSpaceConverter;

        private bool _isSolidLine = true;

        public bool IsDragging => _isDragging;

        /// <summary>
        /// The setter also updates _frameDrawer so the two-colour frame uses the new colour on the
        /// next Draw.
        /// </summary>
        public Color SelectionBoxFrameColor1
        {
            get
            {
                return _crSelectionRectFrame1;
            }

            set
            {
                _crSelectionRectFrame1 = value;
                _frameDrawer.Color1 = value;
            }
        }

        public Color SelectionBoxFrameColor2
        {
            get
            {
                return _crSelectionRectFrame2;
            }

            set
            {
                _crSelectionRectFrame2 = value;
                _frameDrawer.Color2 = value;
            }
        }
		        public Color SelectionBoxColor
        {
            get
            {
                return _crSelectionRect;
            }

            set
            {
                _crSelectionRect = value;
            }
        }

        /// <summary>
        /// When true, the frame is drawn by _frameDrawer with both frame colours; when false, it is
        /// drawn as a 1-pixel rectangle in frame colour 1 only.
        /// </summary>
        public bool UseSolidLienForFrame
        {
            get
            {
                return _isSolidLine;
            }

            set
            {
                _isSolidLine = value;
            }
        }

        public SelectionBoxController(IImageSpaceConverter imageSpaceConverter)
        {
            _imageSpaceConverter = imageSpaceConverter;

            _crSelectionRectFrame1 = Constants.DefaultSelectionRectFrameColor;
            _crSelectionRectFrame2 = Color.Yellow;
            _crSelectionRect = Constants.DefaultSelectionRectColor;

            _frameDrawer = new DashBoxDrawer();
            _infoBoxDrawer = new InfoBoxDrawer();
            InfoBoxDrawer.ConfigDrawerAtBoxBottom(_infoBoxDrawer);
        }

        /// <summary>
        /// Does nothing outside a drag. The box spans the view anchor and the current point, is
        /// filled first, then framed, then optionally labelled with its size.
        /// </summary>
        public void Draw(Graphics g, bool showBoxSize = false)
        {
            if(_isDragging == false)
            {
                return;
            }

            RectangleF box = UtilGraphic.ConstructRectangle(_xViewOrg, _yViewOrg, _xViewCur, _yViewCur);

            UtilDrawing.FillRectangle(g, box, _crSelectionRect);

            if (_isSolidLine)
            {
                _frameDrawer.DrawBox(g, box);
            }
            else
            {
                UtilDrawing.DrawRectangleFrame(g, box, _crSelectionRectFrame1, 1f);
            }

            if (showBoxSize)
            {
                ShowBoxSize(g, box);
            }

        }

        /// <summary>
        /// Both corners start at the press point, so a Draw before any move draws a box with no
        /// size.
        /// </summary>
        public void StartDragging(float xImage, float yImage, float xView, float yView)
        {
            _isDragging = true;

            _xViewOrg = xView;
            _yViewOrg = yView;
            _xViewCur = xView;
            _yViewCur = yView;

            _xImageOrg = xImage;
            _yImageOrg = yImage;
            _xImageCur = xImage;
            _yImageCur = yImage;
        }

        /// <summary>
        /// Ignores moves when no drag is active or when the button is not the left one, returning
        /// false. True means the current corner was updated.
        /// </summary>
        public bool DragMove(Keys keysPressed, MouseButtons btn, float xImage, float yImage, float xView, float yView)
        {
            if (_isDragging == false)
            {
                return false;
            }

            if (btn != MouseButtons.Left)
            {
                return false;
            }

            _xViewCur = xView;
            _yViewCur = yView;

            _xImageCur = xImage;
            _yImageCur = yImage;

            return true;
        }

        /// <summary>
        /// Ends the drag without raising the event; the last points are kept but no longer drawn.
        /// </summary>
        public void CancelDragging()
        {
            _isDragging = false;
        }

        public void FinishDragging(float xImage, float yImage, float xView, float yView)
        {
            // The release point is stored before the check below, so the event sees the final
            // corner.
            _xViewCur = xView;
            _yViewCur = yView;

            _xImageCur = xImage;
            _yImageCur = yImage;

            _isDragging = false;

            // box can be empty
            if (_xViewCur != _xViewOrg ||
                _yViewCur != _yViewOrg)
            {

                FireEvent_AfterCreateSelectionBox();
            }
        }

        /// <summary>
        /// Args are built only when there is a subscriber, so with no handlers no rectangle is
        /// constructed.
        /// </summary>
        private void FireEvent_AfterCreateSelectionBox()
        {
            if (AfterCreateSelectionBox != null)
            {
                RectangleF imageBox = UtilGraphic.ConstructRectangle(_xImageOrg, _yImageOrg, _xImageCur, _yImageCur);
                AfterCreateSelectionBoxEventArgs e = new AfterCreateSelectionBoxEventArgs(imageBox);

                if (AfterCreateSelectionBox != null)
                {
                    AfterCreateSelectionBox(this, e);
                }
            }
        }

        /// <summary>
        /// Places the label centred under the box's bottom edge, passing the whole view area
        /// (ViewWidth × ViewHeight) to the drawer.
        /// </summary>
        private void ShowBoxSize(Graphics g, RectangleF box)
        {
            string info = ConstructBoxSizeText();
            Rectangle viewRect = new Rectangle(0, 0, _imageSpaceConverter.ViewWidth, _imageSpaceConverter.ViewHeight);

            _infoBoxDrawer.ShowInfoAt(g, viewRect,
                (int)(box.X + box.Width / 2), (int)box.Bottom,  info);
        }

        /// <summary>
        /// Uses absolute image-space extents rounded half up. Example: x going from 100 to 87.4
        /// gives 12.6, and (int)(12.6 + 0.5) = 13.
        /// </summary>
        private string ConstructBoxSizeText()
        {
            float width = _xImageCur - _xImageOrg;
            if (width < 0)
            {
                width = -width;
            }

            float height = _yImageCur - _yImageOrg;
            if (height < 0)
            {
                height = -height;
            }

            string text = UtilFormatedText.SizeToString((int)(width + 0.5),
                (int)(height + 0.5), "px");

            return text;
        }

    }
}

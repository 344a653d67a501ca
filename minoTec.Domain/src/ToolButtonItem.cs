/*
 * Plain data holder pairing an ImageActionType with the image and display name of one toolbar
 * button; ToolButtonCategory creates these and finds them by Action.
 */
using minoTec.Interface;
using System.Drawing;

namespace minoTec.Domain
{
    /// <summary>
    /// 保存工具栏按钮类别里的按钮信息
    /// </summary>
    public class ToolButtonItem
    {
        private ImageActionType _actionType;
        private Image _img;
        private string _displayName;

        public ImageActionType Action
        {
            get { return _actionType; }
            set { _actionType = value; }
        }

        public Image Image
        {
            get { return _img; }
            set { _img = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Stores the arguments as given; ToolButtonCategory.AddItem later rewrites Image and
        /// DisplayName when the same action is added again.
        /// </summary>
        public ToolButtonItem(ImageActionType action, Image img, string displayName)
        {
            this._actionType = action;
            this._img = img;
            this._displayName = displayName;
        }
    }
}

/*
 * Describes an image action as an action type, a sub-action type and an optional custom tool item.
 * None and null are the empty state that Clear restores.
 */
namespace minoTec.Interface
{
    public class ImageActionInfo
    {
        private ImageActionType _action = ImageActionType.None;
        private CustomToolItem _customToolItem = null;
        private SubActionType _subAction = Interface.SubActionType.None;
        
        public ImageActionInfo() { }


        /// <summary>
        /// The sub-action stays at None here.
        /// </summary>
        public ImageActionInfo(ImageActionType action, CustomToolItem customToolItem)
        {
            _action = action;
            _customToolItem = customToolItem;
        }


        public ImageActionType ActionType
        {
            get { return _action; }
            set { _action = value; }
        }
        
        public SubActionType SubActionType
        {
            get { return _subAction; }
            set { _subAction = value; }
        }

        public CustomToolItem CustomToolItem
        {
            get { return _customToolItem; }
            set { _customToolItem = value; }
        }

        
        public void CopyFrom(ImageActionInfo data)
        {
            if (data != null)
            {
                this.ActionType = data.ActionType;
                // The custom tool item reference is shared with data, not copied.
                this.CustomToolItem = data.CustomToolItem;
                this.SubActionType = data.SubActionType;
                
            }
        }


        public void Clear()
        {
            // Returns to the same state as the parameterless constructor.
            _action = ImageActionType.None;
            _customToolItem = null;
            _subAction = Interface.SubActionType.None;
        }
    }
}

/*
 * Event arguments that carry one ImageActionInfo, which holds the selected action type and an
 * optional custom tool item. CurrentAction and CustomToolItem read and write straight through to
 * that object, so they and Data always describe the same object. The constructors either build a
 * new object or take one given by the caller.
 */
using System;
namespace minoTec.Interface
{
    /// <summary>
    /// Event arguments for awaking a new floating button.
    /// </summary>
    public class SelectedButtonChangedEventArgs : EventArgs
    {
        #region attributes
        /// <summary>
        /// Every constructor assigns this field, so each instance ends up with the object set by
        /// its constructor.
        /// </summary>
        private ImageActionInfo _data = new ImageActionInfo();
        #endregion

        #region properties
        /// <summary>
        /// Forwards to the ActionType of the wrapped object. Setting it therefore also changes
        /// whatever object Data refers to.
        /// </summary>
        public ImageActionType CurrentAction
        {
            get
            {
                return _data.ActionType;
            }
            set
            {
                _data.ActionType = value;
            }
        }

        /// <summary>
        /// Details information for the custom item called plugin item.
        /// </summary>
        public CustomToolItem CustomToolItem
        {
            get
            {
                return _data.CustomToolItem;
            }
            set
            {
                _data.CustomToolItem = value;
            }
        }

        public ImageActionInfo Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        #endregion

        public SelectedButtonChangedEventArgs(ImageActionType currentAction)
        {
            _data = new ImageActionInfo();
            _data.ActionType = currentAction;
        }

        public SelectedButtonChangedEventArgs(ImageActionType currentAction, CustomToolItem customToolItem)
        {
            _data = new ImageActionInfo();
            _data.ActionType   = currentAction;
            _data.CustomToolItem = customToolItem;
        }

        /// <summary>
        /// Stores the given object itself, so later changes through CurrentAction or CustomToolItem
        /// also change the caller's object. If null is passed, reading either property throws a
        /// NullReferenceException.
        /// </summary>
        public SelectedButtonChangedEventArgs(ImageActionInfo data)
        {
            _data = data;
        }
    }
}

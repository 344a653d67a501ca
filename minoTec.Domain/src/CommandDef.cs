using System;

using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Holds the UI state of one command and the action it runs; every constructor leaves the
    /// command disabled and unchecked.
    /// </summary>
    public class CommandDef
    {
        //-------- members vars ---------

        private bool _isEnabled;
        private bool _isCheckable;
        private bool _isChecked;
        private bool _isVisible;
        private SimpleAction _action;
        private string _tooltip;

//-------- properties -----------

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is checkable.
        /// </summary>
        /// <value><c>true</c> if this instance is checkable; otherwise, <c>false</c>.</value>
        public bool IsCheckable
        {
            get { return _isCheckable; }
            set { _isCheckable = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked.
        /// </summary>
        /// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is visible; otherwise, <c>false</c>.
        /// </value>
        public bool Visible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        /// <summary>
        /// Gets or sets the tooltip.
        /// </summary>
        /// <value>The tooltip.</value>
        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value; }
        }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        /// <value>The action.</value>
        public SimpleAction Action
        {
            get { return _action; }
            set { _action = value; }
        }

//--------------- constructors ---------------

        public CommandDef()
        {
            _isEnabled = false;
            _isCheckable = false;
            _isChecked = false;
            _isVisible = true;
            _action = null;
        }

        /// <summary>
        /// Like the default constructor, this one leaves the command visible.
        /// </summary>
        public CommandDef(SimpleAction action)
        {
            _isEnabled = false;
            _isCheckable = false;
            _isChecked = false;
            _isVisible = true;
            _action = action;
        }

        /// <summary>
        /// Also leaves the command visible, like the constructor above.
        /// </summary>
        public CommandDef(bool isCheckable, SimpleAction action)
        {
            _isEnabled = false;
            _isCheckable = isCheckable;
            _isChecked = false;
            _isVisible = true;
            _action = action;
        }

    } // end of class
} // end of namespace

/*
 * Links a SelectListItemButton to a DashItemsDisplayer and keeps three DashDef values. The current
 * one is the committed dash, the transient one is the dash being previewed, and the original one
 * is whatever SetData last supplied. The button's events drive the state. TransientDataChanged
 * copies the dash at the transient index, DataChanged commits the dash at the selected index, and
 * DataUnchanged restores current and transient from the original. Each handler updates the state
 * before re-raising the same event to outside listeners, and exceptions are shown through
 * LogHelper instead of propagating. The controller is also the button's IContentDrawer, so the
 * button face shows the current dash.
 */
using System.Drawing;

namespace minoTec.Controls
{
    /// <summary>
    /// DashItemsController manages the operations related to standard and custom dash search button. 
    /// </summary>
    class DashItemsController: minoTec.Interface.IContentDrawer
    {
        #region ---- Constructor ----
        public DashItemsController(minoTec.Utility.SelectListItemButton btn)
        {
            _btn = btn;
            // Handlers are attached before _btn.Init, so events raised during or after
            // initialisation reach this controller.
            _btn.DataChanged += new System.EventHandler(_btn_DataChanged);
            _btn.TransientDataChanged += new System.EventHandler(_btn_TransientDataChanged);
            _btn.DataUnchanged += new System.EventHandler(_btn_DataUnchanged);

            //- constructs displayer -// 
            _displayer = new DashItemsDisplayer();

            //- initializes by button - // 
            _btn.Init(_displayer, this);
        }
        #endregion

        #region ---- Operations ----
        /// <summary>
        /// Initializes by dash collections. 
        /// </summary>
        public void Init(minoTec.Interface.IDashCollections dashCollections)
        {
            // The dash list is filled immediately, and the subscription keeps it in step with
            // later collection changes.
            _dashCollections = dashCollections;

            //- updates dash list - //
            UpdateCustomDashList();
            dashCollections.DataChanged += new System.EventHandler(dashCollections_DataChanged);
        }

        public void SetData(minoTec.Interface.DashDef data)
        {
            // All three copies are set so that a later DataUnchanged returns to exactly this
            // value.
            _currentDash.CopyFrom(data);
            _transientDash.CopyFrom(data);
            _originalDash.CopyFrom(data);

            //- force repaint - //
            _btn.Invalidate();
        }

        /// <summary>
        /// Fills the caller's object through CopyFrom and leaves a null argument unchanged.
        /// </summary>
        public void GetData(minoTec.Interface.DashDef data)
        {
            if (data != null)
            {
                data.CopyFrom(_currentDash);
            }
        }

        public void GetTransientData(minoTec.Interface.DashDef data)
        {
            if (data != null)
            {
                data.CopyFrom(_transientDash);
            }
        }

        #region "custom dash"
        /// <summary>
        /// Loads an explicit list into the displayer, bypassing _dashCollections.
        /// </summary>
        public void UpdateCustomDashList(System.Collections.Generic.List<minoTec.Interface.DashDef> vDashes)
        {
            _displayer.UpdateWithItems(vDashes);
        }

        public void UpdateCustomDashList()
        {
            // Does nothing before Init has supplied a collection.
            if(_dashCollections != null)
            {
                _displayer.UpdateWithItems(_dashCollections.Data);
            }
            
        }
        #endregion

        #region ---- Events ----
        public event System.EventHandler TransientDataChanged;

        public event System.EventHandler DataChanged;

        public event System.EventHandler DataUnchanged;
        #endregion

        #region ---- Fire_Events ----
        /// <summary>
        /// Each Fire method checks for subscribers, then raises its event with this controller as
        /// sender.
        /// </summary>
        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new System.EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new System.EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new System.EventArgs());
            }
        }
        #endregion

        #region ---- member methods ----

        /// <summary>
        /// Updates current dash before firing DataChange event. 
        /// </summary>
        private void UpdateData()
        {
            // The index comes from the button's committed selection and is resolved to a dash by
            // the displayer.
            int index = _btn.CurrentSelectedItemIndex;
            _currentDash.CopyFrom(_displayer.GetDashByIndex(index));
        }

        /// <summary>
        /// Updates transient dash before firing TransientDataChange event. 
        /// </summary>
        private void UpdateTransientData()
        {
            // Uses the button's transient index, so previewing never touches _currentDash.
            int index = _btn.TransientSelectedItemIndex;
            _transientDash.CopyFrom(_displayer.GetDashByIndex(index));
        }

        #endregion

        #region ---- Button Event Handler ----
        private void _btn_TransientDataChanged(object sender, System.EventArgs e)
        {
            try
            {
                UpdateTransientData();

                //- fire event to external - //
                FireEvent_TransientDataChanged();
            }
            catch(System.Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _btn_DataUnchanged(object sender, System.EventArgs e)
        {
            try
            {
                //- restore data -//
                _currentDash.CopyFrom(_originalDash);
                _transientDash.CopyFrom(_originalDash);

                _btn.Invalidate();

                //- fire event to external - //
                FireEvent_DataUnchanged();
            }
            catch(System.Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _btn_DataChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The dash is committed before the repaint and the outside event, so listeners
                // calling GetData see the new value.
                UpdateData();
                _btn.Invalidate();

                //- fire event to external - //
                FireEvent_DataChanged();
            }
            catch(System.Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region ---- Event Handler(s) ----
        private void dashCollections_DataChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The displayer list is refreshed first so that _btn.UpdateContent works from the
                // new dashes.
                UpdateCustomDashList();

                //- updates button - // 
                _btn.UpdateContent();
            }
            catch(System.Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }
        #endregion

        #endregion

        #region ---- IContentDrawer implementation ----

        /// <summary>
        /// Draws dash shape.
        /// </summary>
        public void DrawContents(Graphics g, Rectangle r)
        {
            // Always draws _currentDash, so previews do not change the button face until
            // committed.
            _displayer.DrawDash(g, r, false, _currentDash.Pattern, _currentDash.Offset);
        }
        #endregion

        #region ---- member fields ----
        DashItemsDisplayer _displayer;
        minoTec.Utility.SelectListItemButton _btn;
        minoTec.Interface.IDashCollections _dashCollections;
        private minoTec.Interface.DashDef _currentDash = new minoTec.Interface.DashDef();
        private minoTec.Interface.DashDef _transientDash = new minoTec.Interface.DashDef();
        private minoTec.Interface.DashDef _originalDash = new minoTec.Interface.DashDef();
        #endregion

        #region ---- properties ----
        /// <summary>
        /// Returns the field object itself rather than a copy made by CopyFrom.
        /// </summary>
        public minoTec.Interface.DashDef Dash
        {
            get { return _currentDash; }
        }

        public minoTec.Interface.DashDef TransientDash
        {
            get { return _transientDash; }
        }
        #endregion
    }
}

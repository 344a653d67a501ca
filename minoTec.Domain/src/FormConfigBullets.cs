/*
 * Lets the user edit the numbered and bulleted list settings of a TextLists object in a dialog.
 * SetData copies the caller's object into a private working copy and passes the system lists,
 * custom lists and default IDs to the two tab controls. Clicking OK pulls the custom lists and
 * default IDs back from both controls into that copy, and GetData copies it out. Call SetData
 * before showing the form and GetData after it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class FormConfigBullets : Form
    {
        #region Members
        /// <summary>
        /// Working copy owned by the form; the constructor creates it so that SetData and GetData
        /// never see null.
        /// </summary>
        Interface.TextLists _data;
        #endregion

        #region Constructions
        public FormConfigBullets()
        {
            InitializeComponent();

            InitMembers();
        }
        private void InitMembers()
        {
            _data = new Interface.TextLists();
        }
        #endregion

        #region Public Functions
        public void SetData(Interface.TextLists data)
        {
            _data.CopyFrom(data);

            // Numbered lists.
            _ucConfigNumberedLists.SetData(data.SystemNumberedLists,
                data.CustomNumberedLists, data.DefaultNumberID);

            // Bulleted lists.
            _ucConfigBulletedLists.SetData(data.SystemBulletedLists,
                data.CustomBulletedLists, data.DefaultBulletID);
        }
        public void GetData(Interface.TextLists data)
        {
            // A null target is skipped. If OK was never clicked, this returns the values given to
            // SetData unchanged.
            data?.CopyFrom(_data);
        }
        #endregion

        #region Private Functions
        // Numbered lists.
        private void CollectNumberedListsData()
        {
            Guid defaultListID;
            _ucConfigNumberedLists.GetData(_data.CustomNumberedLists, out defaultListID);

            _data.DefaultNumberID = defaultListID;
        }

        // Bulleted lists.
        private void CollectBulletedListsData()
        {
            Guid defaultListID;
            _ucConfigBulletedLists.GetData(_data.CustomBulletedLists, out defaultListID);

            _data.DefaultBulletID = defaultListID;
        }
        #endregion

        #region Events

        private void FormConfigBullets_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Errors are shown rather than thrown, and the button's OK DialogResult still closes the
        /// dialog.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Bulleted lists.
                CollectBulletedListsData();

                // Numbered lists.
                CollectNumberedListsData();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}

/*
 * A dialog that lists the files in a folder that contain a search text. The user types or picks a
 * folder and enters the text, and Start Finding validates both, stores them through
 * ISearchTextProxy.UpdateSearchInfo, and builds a pattern with
 * FindReplaceController.CreateSearchPattern. It then checks each file FindInFolderController
 * returns, listing the matches and advancing a progress bar. Init must run before Load, because
 * InitUI and the initial folder both come from the proxy. The _changedByCode flag stops the
 * TextChanged handlers from copying control text back into fields while code writes to those
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Interface;
using System.IO;

namespace minoTec.Domain
{
    internal partial class FormFindTextInFiles : Form, ISupportLayoutPersist
    {
        #region Properties

        ISearchTextProxy _searchProxy;
        /// <summary>
        /// Created in Init; FindFilesWithText takes its file list from it and its TotalFiles for
        /// the progress bar's maximum.
        /// </summary>
        FindInFolderController _findFilesController = null;

        string _searchText = string.Empty;
        string _searchFolder = string.Empty;
        /// <summary>
        /// Starts true, so any TextChanged raised while InitializeComponent sets up the controls is
        /// ignored.
        /// </summary>
        bool _changedByCode = true; //for 'TextChanged' event
        /// <summary>
        /// True only while the file loop runs; it drives whether the progress panel is visible.
        /// </summary>
        bool _isSearching = false;

        #endregion

        public FormFindTextInFiles()
        {
            InitializeComponent();

            // From here on, user edits reach the fields through OnDataChanged.
            _changedByCode = false; //Note: VERY IMPORTANT
        }

        #region Method

        public void Init(ISearchTextProxy searchProxy)
        {
            _searchProxy = searchProxy;
            _searchFolder = _searchProxy.RecentSearchFolder;
            _findFilesController = new FindInFolderController();
        }

        /// <summary>
        /// The previous flag value is restored in finally rather than set to false, so a call made
        /// while the flag is already raised leaves it raised.
        /// </summary>
        void UpdateUI()
        {
            var orgStatus = _changedByCode;
            _changedByCode = true;
            try
            {
                _txtFolder.Text = _searchFolder;
            }
            finally
            {
                _changedByCode = orgStatus;
            }
        }

        void CollectDataFromUI()
        {
            _searchText = _cboxSearchText.Text;
            _searchFolder = _txtFolder.Text;
        }

        void SetControlStatus()
        {
            _pnlResultProgress.Visible = _isSearching;
        }

        void InitUI()
        {
            List<string> searchItems;
            searchItems = _searchProxy.GetSearchItems();
            UtilUI.PopulateComboBox(_cboxSearchText, searchItems);
        }

        /// <summary>
        /// Rejects a blank or nonexistent folder, shows the folder in the error, and selects the
        /// text box for correction.
        /// </summary>
        bool ValidateSearchFolder()
        {
            var ret = true;
            if (string.IsNullOrWhiteSpace(_searchFolder) || !Directory.Exists(_searchFolder))
            {
                UtilMsgBox.ShowErrorMsg(string.Format(Properties.Resources.FormFindTextInFiles_ErrFolderNotExists, _searchFolder));
                _txtFolder.Focus();
                _txtFolder.SelectAll();
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Lists, with the progress shown, the application's files under the folder whose shapes
        /// hold the search text.
        /// </summary>
        void FindFilesWithText()
        {
            var pattern = FindReplaceController.CreateSearchPattern(_searchText, _cboxMatchCase.Checked, _cboxMatchWholeWord.Checked);
            var files = _findFilesController.FindAvailableFiles(_searchFolder);

            _lstBoxResult.Items.Clear();
            _progressBar.Value = 0;
            // The maximum is read after FindAvailableFiles, and each file then adds one, so with
            // 40 files the bar ends at 40 of 40.
            _progressBar.Maximum = _findFilesController.TotalFiles;
            _isSearching = true;
            SetControlStatus();
            foreach (string file in files)
            {
                if (_findFilesController.FileHoldsText(file, pattern))
                {
                    _lstBoxResult.Items.Add(file);
                }
                _progressBar.Value++;
                // The loop runs on the UI thread without pumping messages, so Update forces the
                // bar to repaint after each file.
                _progressBar.Update();
            }
        }

        #endregion

        #region Event Handler
        void FormFindTextInFiles_Load(object sender, EventArgs e)
        {
            try
            {
                InitUI();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Empty search text does nothing and shows no message. The finally block clears
        /// _isSearching and hides the progress panel even when the search throws.
        /// </summary>
        void _btnStartFinding_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                if (!string.IsNullOrEmpty(_searchText)
                    && ValidateSearchFolder())
                {
                    _searchProxy.UpdateSearchInfo(_searchText, _searchFolder);
                    FindFilesWithText();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            finally
            {
                _isSearching = false;
                SetControlStatus();
            }
        }

        void _btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A cancelled or blank choice leaves _searchFolder unchanged; a chosen folder is written
        /// to the text box through UpdateUI, so OnDataChanged skips it.
        /// </summary>
        void _btnSourceFolder_Click(object sender, EventArgs e)
        {
            try
            {
                _folderBrowserDialog.Description = Properties.Resources.FormFindTextInFiles_ChooseFolder;
                string folder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, _searchFolder);
                if (!string.IsNullOrWhiteSpace(folder))
                {
                    _searchFolder = folder;
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Ignores changes made by code; user edits copy both the search text and the folder into
        /// their fields.
        /// </summary>
        void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            
            try
            {
                CollectDataFromUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
	// Summary:
	//     In FormAddShapeToToolbox, we can specify the category for a shape, and set
	//     its name.
	internal partial class FormAddShapeToToolbox : Form
	{
        #region Constructor

		// Summary:
		//     Constructor. Initialize all user interface components.
		public FormAddShapeToToolbox()
		{
			InitializeComponent();
		}

        #endregion

        #region Fields

        // 
        // Summary:
        //     Name of the category. It can be a new category or an existing category name.
        private string _nameCategory;
        // 
        // Summary:
        //     Name of the item or shape we want to add to toolbox.
        private string _nameItem;
        // 
        // Summary:
        //     Determines whether the item can be edited.
        private bool _allowItemName = true;
        // 
        // Summary:
        //     List of category names.
        private List<string> _vCategoryList;

        #endregion

        #region Properties

        // 
        // Summary:
        //     Sets whether the item name can be edited.
        public bool AllowItemName
        {
            // Set this before the dialog is shown; it is read at Load and on OK.
            set
            {
                _allowItemName = value;
            }
        }

        // 
        // Summary:
        //     Gets or sets category name.
        public string Category
        {
            get
            {
                return _nameCategory;
            }
            set
            {
                _nameCategory = value;
            }
        }

        // 
        // Summary:
        //     Gets or sets item/shape name.
        public string ItemName
        {
            get
            {
                return _nameItem;
            }
            set
            {
                _nameItem = value;
            }
        }
        #endregion

        #region Event and delegate

		// Summary:
		//     In the Load event handler, we update the user interface with category names
		//     and the default selection.
		// 
		// Parameters:
		//   sender:
		//     Event sender.
		// 
		//   e:
		//     EventArgs instance containing the event data.
		private void FormAddShapeToToolbox_Load(object sender, EventArgs e)
		{
			try
			{
				// Must run before UpdateUI, which checks the combo box item count to pick the
				// default option.
				UtilUI.PopulateComboBox(this._cboxExistingCategory,
                    this._vCategoryList);
				UpdateUI();
				UtilUI.HCenterControls(this.panelBottom,
                    new Control[]
				    {
					    this._btnOK,
					    this._btnCancel
				    });

				// Runs after UpdateUI so the enabled states match the option it just checked.
				SetControlStatus();
			}
			catch (Exception exception)
			{
                LogHelper.ShowError(exception);
			}
		}

        #region UI events

		// Summary:
		//     Event handler for the CheckedChanged event of the category radio
		//     buttons. We need update the user interface.
		// 
		// Parameters:
		//   sender:
		//     Event sender.
		// 
		//   e:
		//     EventArgs instance containing the event data.
		private void OnCategory_CheckedChanged(object sender, EventArgs e)
		{
			// Only the existing-category button raises this event, but the two buttons are
			// grouped, so toggling either one fires it.
			try
			{
				SetControlStatus();
			}
			catch (Exception exception)
			{
                LogHelper.ShowError(exception);
			}
		}

		// Summary:
		//     Event handler for the Click event of the _btnOK button. Validate the
		//     user input and close the form.
		// 
		// Parameters:
		//   sender:
		//     Event sender.
		// 
		//   e:
		//     EventArgs instance containing the event data.
		private void _btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Values are trimmed, so whitespace-only input counts as empty and fails the
				// checks below.
				this.CollectDataFromUI();
                if (string.IsNullOrEmpty(this._nameCategory))
				{
					UtilMsgBox.ShowErrorMsg(
						Resources.FormAddShapeToToolbox_InvalidCategory);
					this._gboxCategory.Focus();
				}
                else if (_allowItemName && string.IsNullOrEmpty(this._nameItem))
				{
					UtilMsgBox.ShowErrorMsg(
						Resources.FormAddShapeToToolbox_InvalidItem);
					this._txtItemName.Focus();
				}
				else
				{
					// The OK button has no DialogResult of its own, so the dialog closes only
					// here; on failed validation it stays open.
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception exception)
			{
                LogHelper.ShowError(exception);
			}
		}

        #endregion
        #endregion

        #region Public methods

		// Summary:
		//     Sets existing category name list.
		// 
		// Parameters:
		//   vCategories:
		//     Existing category name list, used to populate _cboxExistingCategory
		//     combobox.
		public void SetExistingCategoryList(List<string> vCategories)
		{
			// The list is read only at Load, so this must be called before the dialog is shown.
			this._vCategoryList = vCategories;
		}

        #endregion

        #region Private methods

		// Summary:
		//     Updates the user interface with category names and the default selection.
		private void UpdateUI()
		{
            // The existing-category option is chosen only when no category was preset and the
            // combo box has items; a preset category or an empty list falls to the new-category
            // option, showing the preset name or else the default name from resources.
            if (string.IsNullOrEmpty(this._nameCategory) &&
                this._cboxExistingCategory.Items.Count > 0)
			{
				this._rbExistingCategory.Checked = true;
				this._cboxExistingCategory.SelectedIndex = 0;
			}
			else
			{
				this._rbNewCategory.Checked = true;
				this._txtNewCategory.Text = string.IsNullOrEmpty(this._nameCategory) ?
					Resources.FormAddShapeToToolbox_NewCategoryName : this._nameCategory;
			}

            // With item names disallowed, the box still shows the preset name, so ItemName keeps
            // it after OK.
            this._txtItemName.Text = this._nameItem;
		}

		// Summary:
		//     Collects user input in the user interface into properties.
		private void CollectDataFromUI()
		{
			// If neither button is checked, the category keeps its previous value.
			if (this._rbExistingCategory.Checked)
			{
				this._nameCategory = this._cboxExistingCategory.Text.Trim();
			}
			else if (this._rbNewCategory.Checked)
			{
				this._nameCategory = this._txtNewCategory.Text.Trim();
			}

			this._nameItem = this._txtItemName.Text.Trim();
		}

		// Summary:
		//     Sets the enabled status of some controls according to the option the user
		//     has made.
		private void SetControlStatus()
		{
			this._cboxExistingCategory.Enabled = this._rbExistingCategory.Checked;
			this._txtNewCategory.Enabled = this._rbNewCategory.Checked;
			this._txtItemName.Enabled = _allowItemName;
		}
        #endregion
    }
}

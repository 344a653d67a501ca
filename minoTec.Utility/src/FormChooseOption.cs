/*
 * Presents a dialog with one radio button per ChoiceItemDef and reports the ID of the chosen item.
 * SetList replaces any earlier buttons, adds the new ones to _panelMain and registers each one
 * with a RadioButtonGroup under its ID. OrganizeContent then stacks the buttons and sets the form
 * height. SetDefaultChoice and GetSelectedItem both work through that group. TextInfo reaches the
 * label only on Load, so set it before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Utility
{
    public partial class FormChooseOption : Form
    {
        int _gapItem = 10;

        /// <summary>
        /// Kept parallel to _vRadioButtons. OrganizeContent uses its Count to index the buttons.
        /// </summary>
        List<minoTec.Interface.ChoiceItemDef> _vChoices;

        List<RadioButton> _vRadioButtons;

        RadioButtonGroup _rbGroup;

        minoTec.Interface.Margin _margin;

        string _strText;


        /// <summary>
        /// The margin and gap take effect only in OrganizeContent, which SetList runs, so set them
        /// before calling SetList.
        /// </summary>
        public minoTec.Interface.Margin ContentMargin
        {
            get
            {
                return _margin;
            }

            set
            {
                _margin = value;
            }
        }


        public int GapBetweenItems
        {
            get
            {
                return _gapItem;
            }

            set
            {
                _gapItem = value;
            }
        }


        public string TextInfo
        {
            get
            {
                return _strText;
            }

            set
            {
                _strText = value;
            }
        }


        public string DialogTitle
        {
            get
            {
                return this.Text;
            }

            set
            {
                this.Text = value;
            }
        }


        public FormChooseOption()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _vChoices = new List<ChoiceItemDef>();

            _vRadioButtons = new List<RadioButton>();

            _rbGroup = new RadioButtonGroup();

            _margin = new minoTec.Interface.Margin(30, 10, 10, 10);
        }


        // releasing resources
        private void ReleaseResources()
        {
            // Takes each old button off the panel before disposing it, then empties both lists and
            // the group.
            for (int i = _vRadioButtons.Count, j = 0; j < i; j++)
            {
                RadioButton rb = _vRadioButtons[j];

                _panelMain.Controls.Remove(rb);
                rb.Dispose();
            }


            _vRadioButtons.Clear();

            _vChoices.Clear();

            _rbGroup.Clear();
        }


        public void SetList(List<ChoiceItemDef> vItems)
        {
            ReleaseResources();

            // A null list counts as zero items, which leaves an empty panel and a form sized by
            // its margins alone.
            for (int i = vItems?.Count ?? 0, j = 0; j < i; j++)
            {
                ChoiceItemDef item = vItems[j];

                RadioButton rb = new RadioButton();
                rb.Name = string.Format("_rb{0}", j);
                rb.AutoSize = true;
                rb.Text = item.Text;
                rb.Enabled = item.IsEnabled;

                _vRadioButtons.Add(rb);

                _vChoices.Add(item);


                _panelMain.Controls.Add(rb);

                _rbGroup.AddButton(rb, item.ID);
            }

            OrganizeContent();
        }


        public void SetDefaultChoice(int idChoice)
        {
            _rbGroup.SelectButtonByID(idChoice);
        }


        public int GetSelectedItem()
        {
            return _rbGroup.GetSelectedButtonID();
        }


        private void OrganizeContent()
        {
            int i = _vChoices.Count;


            int curY = (int)_margin.Top;

            for (int j = 0; j < i; j++)
            {
                RadioButton rb = _vRadioButtons[j];
                rb.Left = (int)_margin.Left;
                rb.Top = curY;

                curY += rb.Height + _gapItem;
            }


            // The loop adds a gap after every button, so one gap is taken back when any buttons
            // exist. Example: with Top and Bottom of 10, two buttons 17 high and a gap of 10, curY
            // goes 10, 37, 64, and lastVPos = 64 + 10 - 10 = 64.
            int lastVPos = curY + (int)_margin.Bottom;

            if (i > 0)
            {
                lastVPos -= _gapItem;
            }

            // diff is the border and caption height, added so that the client area fits both
            // panels plus the stacked buttons.
            int diff = this.Height - this.ClientRectangle.Height;
            this.Height = _panelText.Height + _panelBottom.Height + diff + lastVPos;
        }

        private void FormChooseOption_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-centres OK and Cancel on every resize, such as the resize that
                // OrganizeContent causes.
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }



        private void FormChooseOption_Load(object sender, EventArgs e)
        {
            try
            {
                this._lblText.Text = _strText;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}

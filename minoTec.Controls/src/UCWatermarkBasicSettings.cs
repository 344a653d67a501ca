using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// Basic page of the watermark settings: the watermark shape's opacity, rotation and zoom,
    /// and a button that opens the shape property dialog for its text, font, fill and line. It
    /// edits the WatermarkShapeInfo handed to SetDataReference in place; its shape can also be
    /// replaced by a copy of a shape of the current image.
    /// </summary>
    public class UCWatermarkBasicSettings : UserControl
    {
        #region fields

        WatermarkShapeInfo _data;
        PropertyDialogController _propertyDialogController;
        IPicDocument _picDoc;
        IDialogFactory _dialogFactory;
        bool _changedByCode;

        NumericUpDown _spinOpacity;
        NumericUpDown _spinRotation;
        NumericUpDown _spinZoom;
        Button _btnProperties;
        Button _btnChooseShape;

        #endregion

        public UCWatermarkBasicSettings()
        {
            InitializeComponent();
        }

        #region public methods

        /// <summary>
        /// The shape provider hands the watermark's shape to the property dialog and receives its
        /// changes.
        /// </summary>
        public void Init(
            IPicDocument picDoc,
            IShapeProvider shapeProvider,
            IFileService fileService,
            IDialogFactory dialogFactory,
            IGradientCollections gradients,
            IDashCollections dashCollections,
            ISpecialCharSymbolSettings specialCharSymbols,
            IStyleItemCollection lineArrowHeads,
            ILineStyleCollection lineStyles)
        {
            _picDoc = picDoc;
            _dialogFactory = dialogFactory;
            _propertyDialogController = new PropertyDialogController(shapeProvider, fileService, dialogFactory, picDoc,
                gradients, dashCollections, specialCharSymbols, lineArrowHeads, lineStyles);
            // Watermark texts may hold variables (date, file name...), so the variable button is
            // offered.
            _propertyDialogController.VariableButtonVisible = true;
        }

        /// <summary>
        /// The control edits this object itself, not a copy.
        /// </summary>
        public void SetDataReference(WatermarkShapeInfo data)
        {
            _data = data;
            UpdateUI();
        }

        public void UpdateUI()
        {
            bool old = _changedByCode;
            _changedByCode = true;
            try
            {
                bool hasData = (_data != null);
                if (hasData)
                {
                    // Opacity is shown in percent of the 0..255 alpha.
                    UtilUI.SetValueInRange(_spinOpacity, (decimal)Math.Round(_data.Alpha * 100.0 / 255.0));
                    UtilUI.SetValueInRange(_spinRotation, (decimal)_data.Rotation);
                    UtilUI.SetValueInRange(_spinZoom, (decimal)Math.Round(_data.ZoomFactor * 100.0));
                }
                _spinOpacity.Enabled = hasData;
                _spinRotation.Enabled = hasData && _data.Shape != null;
                _spinZoom.Enabled = hasData;
                _btnProperties.Enabled = hasData && _data.Shape != null && _propertyDialogController != null;
                _btnChooseShape.Enabled = hasData && _dialogFactory != null;
            }
            finally
            {
                _changedByCode = old;
            }
        }

        #endregion

        #region DataChanged

        public event EventHandler DataChanged;

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        #endregion

        #region implementation

        private void CollectDataFromUI()
        {
            if (_data == null)
                return;
            _data.Alpha = (int)Math.Round((double)_spinOpacity.Value * 255.0 / 100.0);
            _data.Rotation = (double)_spinRotation.Value;
            _data.ZoomFactor = (double)_spinZoom.Value / 100.0;
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                CollectDataFromUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                if (_data == null || _data.Shape == null || _propertyDialogController == null)
                    return;
                // The dialog previews its changes on the shape through the shape provider; the
                // listeners redraw from the shape either way.
                _propertyDialogController.ShowProperties(this.FindForm());
                UpdateUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Makes a copy of a shape the user picks among the current image's shapes the watermark's
        /// shape; the watermark keeps its opacity and zoom.
        /// </summary>
        private void OnChooseShape_Click(object sender, EventArgs e)
        {
            try
            {
                if (_data == null || _dialogFactory == null)
                    return;
                if (_picDoc == null || _picDoc.ActiveLayerShapeCount <= 0)
                {
                    UtilMsgBox.ShowWarningMsg(Properties.Resources.UCWatermarkBasicSettings_WarningNoShape);
                    return;
                }

                using (Form dlg = _dialogFactory.CreateNewDialog("Dialog_ChooseShape"))
                {
                    (dlg as IChooseShape).Init(_picDoc.ActiveLayerShapes);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        IShape shape = (dlg as IChooseShape).GetSelectedShape();
                        if (shape != null)
                        {
                            // The watermark owns its shape, so it gets a copy.
                            _data.AssignShape(shape.Clone() as IShape);
                            UpdateUI();
                            FireEvent_DataChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private NumericUpDown AddSpin(string caption, int row, decimal min, decimal max)
        {
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.AutoSize = true;
            lbl.Location = new Point(8, 11 + row * 30);

            NumericUpDown spin = new NumericUpDown();
            spin.Minimum = min;
            spin.Maximum = max;
            spin.Location = new Point(110, 8 + row * 30);
            spin.Size = new Size(70, 20);
            spin.ValueChanged += OnDataChanged;

            this.Controls.Add(lbl);
            this.Controls.Add(spin);
            return spin;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            _changedByCode = true;

            _btnProperties = new Button();
            _btnProperties.Text = "Text and Style...";
            _btnProperties.Location = new Point(8, 8);
            _btnProperties.Size = new Size(172, 24);
            _btnProperties.UseVisualStyleBackColor = true;
            _btnProperties.Click += OnProperties_Click;
            this.Controls.Add(_btnProperties);

            _btnChooseShape = new Button();
            _btnChooseShape.Text = "Use a Shape of the Image...";
            _btnChooseShape.Location = new Point(8, 38);
            _btnChooseShape.Size = new Size(172, 24);
            _btnChooseShape.UseVisualStyleBackColor = true;
            _btnChooseShape.Click += OnChooseShape_Click;
            this.Controls.Add(_btnChooseShape);

            _spinOpacity = AddSpin("Opacity (%):", 2, 0, 100);
            _spinRotation = AddSpin("Rotation:", 3, -360, 360);
            _spinZoom = AddSpin("Zoom (%):", 4, 10, 100);

            _changedByCode = false;
            this.Name = "UCWatermarkBasicSettings";
            this.Size = new Size(200, 160);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * A dialog that shows one shape's measurements: the length of each segment with their total on one
 * tab, and the area on another, with pixel values turned into the length unit of the image scale.
 * The caller passes the settings and scale to the constructor, then calls SetShape and may set
 * PreferredPage and AllowKeepShapeOption before showing the form. On Load the form sets the grid's
 * number format, fills both pages through UpdateUI, then selects the preferred page and hides the
 * pages the shape cannot use. Load reads _shape, so SetShape has to come first. KeepShape reports
 * the checkbox after the dialog closes.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    public partial class FormShapeMeasurement : Form, ISupportLayoutPersist
    {
        public enum MeasurementPageType
        {
            Length,
            Area,
        }

        /// <summary>
        /// Column positions follow the designer's order (index, length, unit); SetDisplayFormat
        /// uses ColLength to reach the length column's style.
        /// </summary>
        private int ColIndex = 0;
        private int ColLength = 1;
        private int ColUnit  = 2;

        private LengthUnitSettings _unitSettings;
        private GeneralSettings _generalSettings;
        private ImageLengthScaleInfo _scaleInfo;

        /// <summary>
        /// The constructor binds this list to the grid in place of the designer's binding source.
        /// The columns still find Index, Length and Unit by property name.
        /// </summary>
        private System.ComponentModel.BindingList<SegmentLengthInfo> _segments;

        /// <summary>
        /// Starts empty and keeps the last symbol found when the scale's unit ID matches no unit,
        /// so segment rows and the total then show no symbol.
        /// </summary>
        private string _unitSymbol;
        private IShape _shape;

        private TabPageController _tabPageController;
        private MeasurementPageType _preferredPage;
        /// <summary>
        /// Only read in SetControlStatus, so it has to be set before the form loads.
        /// </summary>
        private bool _allowKeepShapeOption;

        public FormShapeMeasurement(
            LengthUnitSettings unitSettings, 
            GeneralSettings generalSettings,
            ImageLengthScaleInfo scaleInfo)
        {
            InitializeComponent();

            _tabPageController = new TabPageController(_tabMeasurement);

            _unitSettings = unitSettings;
            _generalSettings = generalSettings;
            _scaleInfo = scaleInfo;

            _segments = new System.ComponentModel.BindingList<SegmentLengthInfo>();
            _gridSegments.DataSource = _segments;

            _unitSymbol = string.Empty;
        }

        public MeasurementPageType PreferredPage
        {
            get { return _preferredPage; }
            set { _preferredPage = value; }
        }

        public void SetShape(IShape shape)
        {
            _shape = shape;
        }

        /// <summary>
        /// Each page is filled only if the shape supports that measurement, and a shape that
        /// supports both fills both. Pages left unfilled are hidden later by SetControlStatus.
        /// </summary>
        public void UpdateUI()
        {
            if (ShapeTypeInfo.SupportLengthMeasurement(_shape))
            {
                UpdateLengthUI();
            }
            if (ShapeTypeInfo.SupportAreaMeasurement(_shape))
            {
                UpdateAreaUI();
            }
        }

        private void UpdateLengthUI()
        {
            LengthMeasurement measurement = _shape.CalcLength();
            // CalcLength gives pixel values; they are converted in place to the scale's unit
            // before being listed and totalled.
            LengthMeasurementHelper.ConvertPixelsToUnits(measurement, _scaleInfo);

            // Search for the unit symbol
            LengthUnit unit = _unitSettings.SearchUnitByID(_scaleInfo.UnitID);
            if (unit != null)
            {
                _unitSymbol = unit.Symbol;
            }

            UpdateSegments(measurement);

            string text = UnitValueDisplayer.ConstructDistTextWithUnitName(measurement.TotalLength, _unitSymbol);
            _lblTotalLength.Text = string.Format(Properties.Resources.FormShapeMeasurement_Total, text);

        }

        private void UpdateAreaUI()
        {
            double area = _shape.CalcArea();
            area = AreaMeasurementHelper.ConvertPixelsToUnits(area, _scaleInfo);
            _txtArea.Text = UnitValueDisplayer.ConstructAreaText(area);

            // Search for the unit symbol
            LengthUnit unit = _unitSettings.SearchUnitByID(_scaleInfo.UnitID);
            // Unlike the length page, a missing unit clears the area symbol instead of keeping a
            // previous one.
            _lblAreaUnit.Text = (unit == null) ? string.Empty : unit.AreaSymbol;
        }

        private void UpdateSegments(LengthMeasurement measurement)
        {
            // Cleared first so that calling UpdateUI again replaces the rows instead of appending
            // to them.
            _segments.Clear();

            int idx = 0;
            foreach (double value in measurement)
            {
                SegmentLengthInfo segment = new SegmentLengthInfo();

                // Rows are numbered from 1: a measurement with three segment values gives rows 1,
                // 2 and 3.
                segment.Index = ++idx;
                segment.Length = value;
                segment.Unit = _unitSymbol;

                _segments.Add(segment);
            }
        }

        private void SetDisplayFormat()
        {
            string format = UtilFormatedText.GetDecimalFormatter(_generalSettings.DistancePrecision);

            // Replaces the designer's fixed "N3" format with one built from the distance precision
            // in the general settings.
            _gridSegments.Columns[ColLength].DefaultCellStyle.Format = format;
        }

        private void SetControlStatus()
        {
            // The preferred page is selected before the others are hidden: under Mono, hiding the
            // selected first page leaves the page that moves up unshown.
            SwitchToPreferredPage();

            _tabPageController.SetTabPageVisible(_tabPageLength, ShapeTypeInfo.SupportLengthMeasurement(_shape));
            _tabPageController.SetTabPageVisible(_tabPageArea, ShapeTypeInfo.SupportAreaMeasurement(_shape));

            _pnlOptions.Visible = _allowKeepShapeOption;
        }

        private void SwitchToPreferredPage()
        {
            TabPage page = null;
            // Only the two enum values map to a page; for any other value nothing is selected and
            // the current page stays.
            switch (_preferredPage)
            {
                case MeasurementPageType.Length:
                    page = _tabPageLength;
                    break;
                case MeasurementPageType.Area:
                    page = _tabPageArea;
                    break;
            }

            if (page != null)
            {
                _tabPageController.SetCurrentPage(page);
            }
        }

        /// <summary>
        /// SetControlStatus runs after UpdateUI so that pages are hidden only once both have been
        /// filled. Any error is shown through LogHelper and the dialog still opens.
        /// </summary>
        private void FormShapeLengthInfo_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, btnClose);
                SetDisplayFormat();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormShapeLengthInfo_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, btnClose);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Meaningful only when AllowKeepShapeOption showed the options panel; otherwise it holds
        /// the checkbox's default state.
        /// </summary>
        public bool KeepShape
        {
            get { return _cboxKeepShape.Checked; }
        }

        public bool AllowKeepShapeOption
        {
            get { return _allowKeepShapeOption; }
            set { _allowKeepShapeOption = value; }
        }
    }
}

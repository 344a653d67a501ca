/*
 * Edits a watermark in two tabs: basic shape settings handled by a child control, and position as
 * either an anchor or a tile, chosen by radio buttons. SetDataReference hands parts of the
 * WatermarkInfo to the child editors, and UpdateUI pushes the data into the controls. Any child
 * DataChanged or radio CheckedChanged runs OnDataChanged, which reads the position back with
 * CollectDataFromUI, shows the matching group box and raises DataChanged. Until SetDataReference
 * has run, CollectDataFromUI, UpdateUI and SetStatus return early.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;


#pragma warning disable 1591

namespace minoTec.Controls
{
    public partial class UCConfigWatermark : UserControl
    {
        #region members

        RadioButtonGroup _radioButtonsPositionType;

        bool _changedByCode;

        WatermarkInfo _data;

        #endregion

        #region constructors

        public UCConfigWatermark()
        {
            InitializeComponent();
            InitMembers();
        }

        void InitMembers()
        {
            _changedByCode = false;

            // Both group boxes share one spot and start hidden; SetStatus shows the one that
            // matches the position type.
            _gboxPositionTile.Location = _gboxPositionAnchor.Location;
            _gboxPositionAnchor.Visible = false;
            _gboxPositionTile.Visible = false;

            // Maps each radio button to its WatermarkPositionType value, so the selection can be
            // read and set as an integer ID.
            _radioButtonsPositionType = new RadioButtonGroup();
            _radioButtonsPositionType.AddButton(_rbPositionAnchor, (int)WatermarkPositionType.Anchor);
            _radioButtonsPositionType.AddButton(_rbPositionTile, (int)WatermarkPositionType.Tile);
        }

        #endregion

        #region public methods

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
            // Only the basic-settings child uses these services.
            _ucWatermarkBasicSettings.Init(
                picDoc,
                shapeProvider,
                fileService,
                dialogFactory,
                gradients,
                dashCollections,
                specialCharSymbols,
                lineArrowHeads,
                lineStyles);
        }

        /// <summary>
        /// data must not be null, since its ShapeInfo and PositionInfo parts are read here.
        /// </summary>
        public void SetDataReference(WatermarkInfo data)
        {
            _data = data;
            _ucWatermarkBasicSettings.SetDataReference( data.ShapeInfo);

            _ucAnchorSettings.SetData(data.PositionInfo.Anchor);
            _ucTileSettings.SetData(data.PositionInfo.Tile);
        }

        public void CollectDataFromUI()
        {
            if( _data == null )
            {
                return;
            }

            _data.PositionInfo.PositionType = 
                (WatermarkPositionType)_radioButtonsPositionType.GetSelectedButtonID();
            // Anchor and tile values are both written back, whichever type is selected.
            _ucAnchorSettings.GetData(_data.PositionInfo.Anchor);
            _ucTileSettings.GetData(_data.PositionInfo.Tile);
        }

        public void UpdateUI()
        {
            if( _data == null )
            {
                return;
            }

            bool changed = _changedByCode;
            try
            {
                // While they are updated, the children raise DataChanged and the radio buttons
                // raise CheckedChanged; this flag makes OnDataChanged ignore those events. The
                // previous value is restored so that nested calls keep it set.
                _changedByCode = true;

                _radioButtonsPositionType.SelectButtonByID((int)_data.PositionInfo.PositionType);

                _ucWatermarkBasicSettings.UpdateUI();
                _ucTileSettings.UpdateUI();
                _ucAnchorSettings.UpdateUI();


            }
            finally
            {
                _changedByCode = changed;
            }
        }

        public void SetStatus()
        {
            if( _data == null )
            {
                return;
            }

            _gboxPositionAnchor.Visible = _data.PositionInfo.PositionType == WatermarkPositionType.Anchor;
            _gboxPositionTile.Visible = _data.PositionInfo.PositionType == WatermarkPositionType.Tile;
        }
        #endregion

        #region events

        public event EventHandler DataChanged;

        void FireEvent_DataChanged()
        {
            if( DataChanged != null )
            {
                DataChanged( this, new EventArgs() );
            }
        }

        #endregion

        /// <summary>
        /// Switching radio buttons raises CheckedChanged on both of them, so this runs twice for
        /// each switch.
        /// </summary>
        void OnDataChanged( object sender, EventArgs e )
        {
            if( _changedByCode )
            {
                return;
            }

            try
            {
                CollectDataFromUI();
                SetStatus();

                FireEvent_DataChanged();
            }
            catch (Exception ex)            {                LogHelper.ShowError(ex);            }
        }

        void UCConfigWatermark_Load(object sender, EventArgs e)
        {
            try
            {
                // If SetDataReference has not run yet, both calls return early and both position
                // group boxes stay hidden.
                UpdateUI();
                SetStatus();
            }
            catch (Exception ex)            {                LogHelper.ShowError(ex);            }
        }
    }
}

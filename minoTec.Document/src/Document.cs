/*
 * Holds an image editing document: a list of named shape layers, one of them active by name, plus
 * snapshots, watermarks, stamp counters, scale, grid overlay, copy region and display settings.
 * Most shape edits, and the IEnumerable view, reach only the active layer; type queries, type
 * deletion, scale updates and filter updates run over all layers. Drawing goes watermark, grid
 * below the shapes, layers, then grid above the shapes. SetPictureBox registers the document as
 * the picture box's final image modifier, so shapes that modify image regions can change the
 * bitmap. Layers added or assigned before SetPictureBox are initialised with a null picture box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;


namespace minoTec.Document
{
    public class Document : IPicDocument, IEnumerable<IShape>, IImageModifier
    {
        #region Member variables
        private const string CurVersion = "1.0";
        /// <summary>
        /// Starts at CurVersion and Clear resets it to that; the Version setter lets other code
        /// store a different value.
        /// </summary>
        private string _version;

        private List<Layer> _layers;
        private DocSnapshots _snapshots;
        /// <summary>
        /// The active layer is tracked by name rather than by reference and is resolved on each
        /// access through the name indexer; a null or empty name means there is no active layer.
        /// </summary>
        private string _activeLayerName;
        private NumberStampCounter _nextNumberStampValue = new NumberStampCounter();
        /// <summary>
        /// Starts at 'A' here, but Clear resets it to the configured StartChar, which may be
        /// different.
        /// </summary>
        private char _nextLetterStampValue = 'A';

        private ImageOptions _options;
        private VisibilitySettings _visibilitySettings;
        // display related data
        private IImageDisplaySettings _imgSettings;
        private ImageBasicMetaData _basicMetaData; // orientation and other data read from the image itself
        private ExportImageSettings _exportImageSettings; // The settings used while exporting the final image to the user.

        // The picbox the document is shown in
        IPicBox _picBox;

        // Watermark
        private WatermarkController _watermarkController;
        WatermarkInfoGroup _watermarks;
        NumberStampSettings _numberStampSettings;
        LetterStampSettings _letterStampSettings;

        // Scale information
        private ImageLengthScaleInfo _scaleInfo;

        // GridOverlay information
        private ImageGridOverlay _gridOverlay;
        /// <summary>
        /// Built on the _gridOverlay instance, so that field has to keep pointing at the same
        /// object for the drawer to see changes.
        /// </summary>
        private GridOverlayDrawer _gridOverlayDrawer;

        // ImageCopyRegion
        private CopyImageRegion _copyImageRegion;
        #endregion

        #region Constructions

        public Document(NumberStampSettings numberStampSettings, LetterStampSettings letterStampSettings, VisibilitySettings visibilitySettings)
        {
            _version = CurVersion;
            _layers = new List<Layer>();
            _watermarks = new WatermarkInfoGroup();
            _options = new ImageOptions();
            _basicMetaData = new ImageBasicMetaData();
            // The display settings are given _options, so _options must be created before this
            // line.
            _imgSettings = new ImageDisplaySettings(_options);
            _exportImageSettings = new ExportImageSettings();
            _snapshots = new DocSnapshots();
            _scaleInfo = new ImageLengthScaleInfo();
            _gridOverlay = new ImageGridOverlay();

            _picBox = null;
            _watermarkController = new WatermarkController(_watermarks);
            _numberStampSettings = numberStampSettings;
            _letterStampSettings = letterStampSettings;
            _visibilitySettings = visibilitySettings;
            
            _gridOverlayDrawer = new GridOverlayDrawer(_gridOverlay);
            _copyImageRegion = new CopyImageRegion();
        }

        #endregion

        #region Properties
        public int LayerCount
        {
            get
            {
                if (_layers != null)
                {
                    return _layers.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Assigning a list initialises each layer with the current picture box. The active layer
        /// name is kept, so the active layer becomes whichever new layer has that name, or none. A
        /// null list is stored as is, and LayerCount then reports 0.
        /// </summary>
        public List<Layer> Layers
        {
            get { return _layers; }
            set
            { 
                _layers = value;
                // May need to update some internal state>
                if (_layers == null)
                {
                    return;
                }
                foreach(Layer curLayer in _layers)
                {
                    curLayer.Init(_picBox);
                }
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to LayerCount-1, unlike the
        /// name indexer, which returns null.
        /// </summary>
        public Layer this[int index]
        {
            get { return _layers[index]; }
        }

        /// <summary>
        /// Does a linear, case-sensitive search with string.Equals. Null entries are skipped, the
        /// first match wins when names repeat, and null is returned when nothing matches.
        /// </summary>
        public Layer this[string name]
        {
            get
            {
                Layer pLayer = null;
                foreach (Layer layer in _layers)
                {
                    if (layer != null)
                    {
                        if (layer.Name.Equals(name))
                        {
                            pLayer = layer;
                            break;
                        }
                    }
                }
                return pLayer;
            }
        }

        /// <summary>
        /// Resolved through the name indexer on every access, so each use repeats the search; once
        /// the named layer is gone from the list, this returns null.
        /// </summary>
        public Layer ActiveLayer
        {
            get 
            {
                if (_activeLayerName == null || _activeLayerName.Length <= 0)
                {
                    return null;
                }
                return this[_activeLayerName]; 
            }
        }

        public ExportImageSettings ExportImageSettings
        {
            get { return _exportImageSettings; }
            set { _exportImageSettings = value; }
        }

        public DocSnapshots Snapshots
        {
            get { return _snapshots; }
            set { _snapshots = value; }
        }

        /// <summary>
        /// Starts from the first layer's extent and unions in each of the others. Example: extents
        /// (10,10,20,20) and (50,5,10,10) give (10,5,50,25). With no layers the result is an empty
        /// RectangleF at the origin.
        /// </summary>
        public RectangleF ShapesExtent
        {
            get
            {
                bool bFirst = true;
                RectangleF rf = new RectangleF();
                if (_layers != null)
                {
                    foreach (Layer layer in _layers)
                    {
                        if (bFirst)
                        {
                            bFirst = false;
                            rf = layer.ShapesExtent;
                        }
                        else
                        {
                            rf = RectangleF.Union(rf, layer.ShapesExtent);
                        }

                    }
                }
                return rf;
            }
        }

        /// <summary>
        /// Shapes count as visible when no visibility settings were supplied.
        /// </summary>
        public bool ShapesVisible
        {
            get
            {
                if (_visibilitySettings != null)
                {
                    return _visibilitySettings.ShapesVisible;
                }
                return true;
            }
        }

        public ImageLengthScaleInfo ScaleInfo
        {
            get { return _scaleInfo; }
        }

        /// <summary>
        /// A scale counts as defined only when it is enabled and has a unit ID that is not blank.
        /// </summary>
        public bool HasDefinedScale
        {
            get 
            {
                if (_scaleInfo.Enabled)
                {
                    return !string.IsNullOrWhiteSpace(_scaleInfo.UnitID);
                }
                return false;
            }
        }

        public ImageGridOverlay GridOverlay
        {
            get { return _gridOverlay; }
        }

        public bool HasImageCopyRegionDefined
        {
            get { return _copyImageRegion.IsDefined; }
        }

        public Rectangle ImageCopyRegion
        {
            get { return _copyImageRegion.CopyRegion; }
        }

        #endregion Properties

        #region IPicDocument Members

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public WatermarkInfoGroup Watermarks
        {
            get { return _watermarkController.Watermarks; }
        }

        public IImageDisplaySettings ImageSettings
        {
            get { return _imgSettings; }
            set { _imgSettings = value; }
        }

        public ImageBasicMetaData BasicMetaData
        {
            get { return _basicMetaData; }
            // A non-null value pushes its orientation into the display settings so the two agree;
            // a null value is stored without touching the display settings.
            set 
            { 
                _basicMetaData = value;
                if (_basicMetaData != null)
                {
                    _imgSettings.ImageOrientation = this._basicMetaData.ImageExifOrientation;
                }
            }
        }

        public bool HasGPSData
        {
            get { return _basicMetaData.HasGPSData; }
        }

        public bool HasWatermark
        {
            get { return _watermarkController.HasWatermark; }
            set { _watermarkController.HasWatermark = value; }
        }

        public ExifImageOrientation ImageOrientation
        {
            get { return _basicMetaData.ImageExifOrientation; }
            // Writes the same value into both the metadata and the display settings, as the
            // BasicMetaData setter does.
            set
            {
                _basicMetaData.ImageExifOrientation = value;
                _imgSettings.ImageOrientation = value;
            }
        }

        public int ActiveLayerShapeCount
        {
            get 
            {
                Layer curLayer = this.ActiveLayer;
                if (curLayer == null)
                {
                    return 0;
                }
                return curLayer.ShapesCount; 
            }
        }

        public NumberStampCounter NextNumberStampValue
        {
            get { return _nextNumberStampValue; }
            set { _nextNumberStampValue = value; }
        }

        public string NextNumberStampStringValue
        {
            // Formats the counter with the same second-level settings that are used to advance it.
            get { return this._nextNumberStampValue.ConvertToString(_numberStampSettings.SecondLevelNumberSettings); }
        }
        public char NextLetterStampValue
        {
            get { return _nextLetterStampValue; }
            set { _nextLetterStampValue = value; }
        }

        public List<IShape> ActiveLayerShapes
        {
            get
            {
                List<IShape> shapes = new List<IShape>();
                Layer curLayer = this.ActiveLayer;
                if (curLayer != null)
                {
                    foreach (IShape shape in curLayer)
                    {
                        shapes.Add(shape);
                    }
                }

                return shapes;
            }
        }

        /// <summary>
        /// ShapeHelper decides this from the active layer only, which is the same layer that
        /// ModifyImage walks.
        /// </summary>
        public bool WillModifyImage => ShapeHelper.ContainsImageRegionModifier(this.ActiveLayer);

        #endregion

        #region Public Methods
        /// <summary>
        /// Does not check that a layer with this name exists; an unknown name just makes
        /// ActiveLayer return null.
        /// </summary>
        public void SetActiveLayer(string name)
        {
            _activeLayerName = name;
        }

        /// <summary>
        /// Makes the first layer active; when there are no layers, the previous name is left as it
        /// was.
        /// </summary>
        public void SetActiveLayer()
        {
            if (this.LayerCount > 0)
            {
                _activeLayerName = _layers[0].Name;
            }
        }

        /// <summary>
        /// The new layer gets the current picture box and goes at the end of the list.
        /// DrawShapeLayers draws that position last, so the new layer paints over the others.
        /// Duplicate names are accepted, but the name indexer only ever finds the first.
        /// </summary>
        public Layer AddLayer(string name)
        {
            Layer pLayer = new Layer(name);
            pLayer.Init(_picBox);
            _layers.Add(pLayer);
            return _layers[_layers.Count - 1];
        }

        public void AddSnapshot(DocSnapshot snapshot)
        {
            _snapshots.AddSnapshot(snapshot);
        }

        public void RemoveSnapshot(Guid id)
        {
            _snapshots.RemoveSnapshot(id);
        }

        public DocSnapshot GetSnapshot(Guid id)
        {
            return _snapshots.GetSnapshot(id);
        }


        /// <summary>
        /// force draws even when the visibility settings hide shapes. Layers are drawn in list
        /// order, between the grid passes below and above the shapes.
        /// </summary>
        public void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter, bool force)
        {
            if (g != null && imageSpaceConverter != null && (ShapesVisible || force))
            {
                _watermarkController.DrawWatermark(g, imageSpaceConverter);
                if (_gridOverlayDrawer.HasGridUnderneathShapes)
                {
                    _gridOverlayDrawer.Draw(g, imageSpaceConverter);
                }
                this.DrawShapeLayers(g, imageSpaceConverter);
                if (_gridOverlayDrawer.HasGridOverShapes)
                {
                    _gridOverlayDrawer.Draw(g, imageSpaceConverter);
                }
            }
        }

        /// <summary>
        /// Same order as Draw, except the active layer is drawn after every other visible layer so
        /// it sits on top. DrawActiveLayer does not check the Visible flag, so the active layer is
        /// drawn even when hidden. This method has no force flag.
        /// </summary>
        public void DrawWithActiveLayerTopMost(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g != null && imageSpaceConverter != null && ShapesVisible)
            {
                _watermarkController.DrawWatermark(g, imageSpaceConverter);
                if (_gridOverlayDrawer.HasGridUnderneathShapes)
                {
                    _gridOverlayDrawer.Draw(g, imageSpaceConverter);
                }
                this.DrawShapeLayersWithoutActiveLayer(g, imageSpaceConverter);
                this.DrawActiveLayer(g, imageSpaceConverter);
                if (_gridOverlayDrawer.HasGridOverShapes)
                {
                    _gridOverlayDrawer.Draw(g, imageSpaceConverter);
                }
            }
        }

        public bool AddShape(IShape shape)
        {
            bool bRet = false;
            Layer curLayer = this.ActiveLayer;
            if (curLayer != null && shape != null)
            {
                curLayer.AddShapeOnTop(shape);
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// The shape is first added at the bottom and then moved to index by SetShapeIndex. The
        /// method returns true once the shape is added, whatever SetShapeIndex reports.
        /// </summary>
        public bool AddShapeAt(IShape shape, int index)
        {
            bool bRet = false;
            Layer curLayer = this.ActiveLayer;
            if (curLayer != null && shape != null)
            {
                curLayer.AddShapeAtBottom(shape);
                curLayer.SetShapeIndex(shape, index);
                bRet = true;
            }
            return bRet;
        }

        public void AddShapes(List<IShape> shapes)
        {
            Layer curLayer = this.ActiveLayer;
            if (curLayer != null && shapes != null)
            {
                curLayer.AddShapesOnTop(shapes);
            }
        }

        /// <summary>
        /// Only the active layer is searched; returns false when there is no active layer.
        /// </summary>
        public bool DeleteShape(IShape shape)
        {
            bool bRet = false;
            Layer curLayer = ActiveLayer;
            if (curLayer != null)
            {
                bRet = curLayer.DeleteShape(shape);
            }
            return bRet;
        }

        /// <summary>
        /// Runs over every layer, not just the active one, and returns true if any layer deleted a
        /// shape.
        /// </summary>
        public bool DeleteShapesByType(int shapeType)
        {
            bool bRet = false;
            foreach (Layer layer in _layers)
            {
                if (layer.DeleteShapesByType(shapeType))
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns the document to its initial state, and layers are cleared before the list is
        /// emptied. Its snapshots go with it.
        /// </summary>
        public void Clear()
        {
            _version = CurVersion;
            _activeLayerName = "";
            _options.Init();
            _imgSettings.Init();
            _basicMetaData.Clear();
            _exportImageSettings.Clear();
            _watermarkController.Clear();
            _nextNumberStampValue.Reset();
            // The letter counter restarts at the configured StartChar rather than the 'A' used at
            // construction.
            _nextLetterStampValue = _letterStampSettings.StartChar;
            _scaleInfo.Reset();
            ((minoTec.Interface.GridOverlay)_gridOverlay).Reset();
            _copyImageRegion.Reset();
            foreach (Layer layer in _layers)
            {
                layer.Clear();
            }
            _layers.Clear();
            _snapshots.Clear();
        }

        /// <summary>
        /// Unlike Clear, this keeps settings, counters, watermarks and snapshots; only the layers
        /// and the active layer name are removed.
        /// </summary>
        public void ClearLayers()
        {
            _activeLayerName = "";
            foreach (Layer layer in _layers)
            {
                layer.Clear();
            }
            _layers.Clear();
        }

        public void RemoveWatermark()
        {
            _watermarkController.Clear();
        }

        public void InitWithExportImageSettings(CommonExportImageSettings defaultExportImageSettings)
        {
            _exportImageSettings.UpdateExportImageSettings(defaultExportImageSettings);
        }

        /// <summary>
        /// Marks the region as defined even for an empty rectangle; within this class, only Clear
        /// resets it.
        /// </summary>
        public void UpdateImageCopyRegion(Rectangle region)
        {
            _copyImageRegion.CopyRegion = region;
            _copyImageRegion.IsDefined = true;
        }
        #endregion

        #region Edit
        /// <summary>
        /// Returns -1 when there is no active layer; otherwise returns whatever FindShape reports.
        /// </summary>
        public int GetShapeIndex(IShape shape)
        {
            Layer curLayer = ActiveLayer;
            if (curLayer != null)
            {
                return curLayer.FindShape(shape);
            }
            return -1;
        }

        public bool SetShapeIndex(IShape shape, int index)
        {
            bool bRet = false;
            Layer curLayer = ActiveLayer;
            if (curLayer != null)
            {
                bRet = curLayer.SetShapeIndex(shape, index);
            }
            return bRet;
        }

        public bool BringShape2Front(IShape shape)
        {
            bool bRet = false;
            Layer curLayer = ActiveLayer;
            if (curLayer != null)
            {
                bRet = curLayer.BringShape2Front(shape);
            }
            return bRet;
        }

        public bool SendShape2Back(IShape shape)
        {
            bool bRet = false;
            Layer curLayer = ActiveLayer;
            if (curLayer != null)
            {
                bRet = curLayer.SendShape2Back(shape);
            }
            return bRet;
        }

        public void UpdateFilterResourceForShapes()
        {
            foreach (Layer layer in _layers)
            {
                layer.UpdateFilterResource();
            }
        }

        /// <summary>
        /// Checks the index against the active layer's shape count and returns null for a bad index
        /// instead of throwing.
        /// </summary>
        public IShape GetShapeByIndex(int index)
        {
            Layer curLayer = ActiveLayer;
            IShape pRet = null;
            if (curLayer != null)
            {
                if (index >= 0 && index < curLayer.ShapesCount)
                {
                    pRet = curLayer.Shapes[index];
                }
            }
            return pRet;
        }

        /// <summary>
        /// picBox is dereferenced at once, so it cannot be null. Layers that already exist keep the
        /// picture box they were initialised with; only layers added or assigned later get this
        /// one.
        /// </summary>
        public void SetPictureBox(IPicBox picBox)
        {
            _picBox = picBox;
            // We want ourselves to be the final image modifier.
            _picBox.FinalImageModifier = this;
            _gridOverlayDrawer.SetPicBox(picBox);
        }

        public void SetActiveLayerLockedShapes(List<IShape> shapes)
        {
            if (ActiveLayer != null)
            {
                ActiveLayer.SetLockedShapes(shapes);
            }
        }

        public List<IShape> GetActiveLayerLockedShapes()
        {
            List<IShape> shapes = null;
            if (ActiveLayer != null)
            {
                shapes = ActiveLayer.GetLockedShapes();
            }

            return shapes;
        }

        /// <summary>
        /// Returns null rather than an empty list when there is no active layer;
        /// GetActiveLayerLockedShapes does the same.
        /// </summary>
        public List<IShape> GetActiveLayerShapesInNormalOrder()
        {
            List<IShape> shapes = null;

            if (ActiveLayer != null)
            {
                shapes = ActiveLayer.GetShapesFromBottomToTop();
            }

            return shapes;
        }

        // It includes all the shapes in all layers currently.
        public List<IShape> GetShapesByType (int shapeType)
        {
            // Scans the layers in list order and each layer's Shapes in its own order; returns an
            // empty list when nothing matches.
            List<IShape> shapes = new List<IShape>();

            foreach (Layer layer in _layers)
            {
                foreach (IShape shape in layer.Shapes)
                {
                    if (shape.Type == shapeType)
                    {
                        shapes.Add(shape);
                    }
                }
            }

            return shapes;
        }

        public bool HasShapeType(int shapeType)
        {
            // Builds the full matching list only to test whether its count is above zero.
            List<IShape> shapes = GetShapesByType(shapeType);
            return (shapes.Count > 0);
        }

        #endregion

        #region watermark
        public void SetWatermarks(WatermarkInfoGroup watermarks)
        {
            _watermarkController.SetWatermarks(watermarks);
        }

        public void AssignWatermarks(List<WatermarkInfo> watermarks)
        {
            _watermarkController.AssignWatermarks(watermarks);
        }

        public void SetWatermark(WatermarkInfoGroup watermarks, IWatermarkTextSubstituter textSubstituter)
        {
            _watermarkController.SetWatermarks(watermarks, textSubstituter);
        }
        #endregion

        #region Number stamp & letter stamp
        public void IncreaseNextNumberStampValue()
        {
            // Advances with the second-level settings, then raises the top-level number to
            // StartNumber if it is below that. Example: with StartNumber 5, a top level of 2 after
            // advancing becomes 5.
            _nextNumberStampValue.AdvanceNumber(_numberStampSettings.SecondLevelNumberSettings);

            if (_nextNumberStampValue.TopLevelNumber < _numberStampSettings.StartNumber)
            {
                _nextNumberStampValue.TopLevelNumber = _numberStampSettings.StartNumber;
            }
        }

        public void FastIncreaseNextNumberStampValue()
        {
            // Applies the same StartNumber floor as IncreaseNextNumberStampValue, but advances
            // with FastAdvanceNumber.
            _nextNumberStampValue.FastAdvanceNumber(_numberStampSettings.SecondLevelNumberSettings);
            if (_nextNumberStampValue.TopLevelNumber < _numberStampSettings.StartNumber)
            {
                _nextNumberStampValue.TopLevelNumber = _numberStampSettings.StartNumber;
            }
        }

        public void IncreaseNextLetterStampValue()
        {
            // char.MaxValue is handled first because incrementing it would wrap to '\0' instead of
            // passing EndChar.
            if (_nextLetterStampValue == char.MaxValue)
            {
                _nextLetterStampValue = _letterStampSettings.StartChar;
                return;
            }

            _nextLetterStampValue++;
            // Example: with StartChar 'A' and EndChar 'Z', 'Z' steps to '[', which is above 'Z',
            // so the value goes back to 'A'.
            if (_nextLetterStampValue > _letterStampSettings.EndChar)
            {
                _nextLetterStampValue = _letterStampSettings.StartChar;
            }
        }
        #endregion

        public void UpdateWithScaleInfo(ImageLengthScaleInfo data)
        {
            // Copies into the existing scale object, then hands the same data to every
            // length-scale shape in all layers, not only the active one.
            _scaleInfo.CopyFrom(data);
            foreach (IShape shape in this.GetShapesByType((int)ShapeType.LengthScale))
            {
                ShapeLengthScale scale = shape as ShapeLengthScale;
                if (scale != null)
                {
                    scale.UpdateWithScaleInfo(data);
                }
            }
        }

        public void UpdateWithGridOverlay(ImageGridOverlay data)
        {
            // Copies rather than replaces, because the grid drawer holds this same instance and
            // would not see a new object.
            _gridOverlay.CopyFrom(data);
        }

        #region Image Modifier functions
        /// <summary>
        /// Registered as the picture box's final image modifier in SetPictureBox. Each shape on the
        /// active layer that implements IImageRegionModifier changes the bitmap in place, in the
        /// layer's enumeration order. Shapes on other layers are not applied.
        /// </summary>
        public void ModifyImage(System.Drawing.Bitmap bmp)
        {
            Layer curLayer = ActiveLayer;
            if (curLayer == null)
            {
                return;
            }
            foreach(IShape shape in curLayer)
            {
                (shape as IImageRegionModifier)?.ModifyImageRegion(bmp);
            }
        }
        #endregion Image Modifier functions

        #region IEnumerable<IShape> Members

        /// <summary>
        /// Yields only the active layer's Shapes, and an empty sequence when there is no active
        /// layer. The layer is resolved once when the loop starts, so changing the active layer
        /// during enumeration does not switch layers.
        /// </summary>
        public IEnumerator<IShape> GetEnumerator()
        {
            if (ActiveLayer == null)
            {
                yield break;
            }
            foreach (IShape shape in ActiveLayer.Shapes)
            {
                yield return shape;
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Private functions
        private void DrawShapeLayers(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // List order is drawing order, so later layers paint over earlier ones; hidden layers
            // are skipped.
            foreach (Layer curLayer in _layers)
            {
                if (curLayer.Visible)
                {
                    curLayer.Draw(g, imageSpaceConverter);
                }
            }
        }

        private void DrawShapeLayersWithoutActiveLayer(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            Layer activeLayer = ActiveLayer;
            foreach (Layer curLayer in _layers)
            {
                // Compares by reference with the layer the active name resolves to, so when names
                // repeat only the first layer with that name is left out here.
                if (curLayer.Visible && curLayer != activeLayer)
                {
                    curLayer.Draw(g, imageSpaceConverter);
                }
            }
        }

        private void DrawActiveLayer(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Draws the active layer whether or not it is marked visible, and does nothing when
            // there is no active layer.
            ActiveLayer?.Draw(g, imageSpaceConverter);
        }
        #endregion
    }
}

/*
 * Holds four internal classes that support editing, previewing and exporting shapes.
 * ShapeDataController owns at most one IShape. It restores that shape from a PersistHelper string
 * and persists it back. It also serves as both the IShapeProvider and the IPropertyEventListener:
 * incoming settings are written onto its shape, text auto-size is rechecked with a Graphics from
 * the owning control, and then AskForRedraw or DataChanged is raised. ShapeEffectController shows
 * effect dialogs for a provider's selected shapes and reports the outcome by casting that provider
 * to IPropertyEventListener. ShapeItemsDisplayer draws clones of a shape list as gallery items,
 * and ShapePictureSaver exports shapes as an image to a file the user chooses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;


namespace minoTec.Domain
{
    /// <summary>
    /// Exposes its single shape as the whole selection, so every provider and listener call below
    /// works on that one shape.
    /// </summary>
    internal class ShapeDataController : IDisposable, IShapeProvider, IPropertyEventListener
    {
        /// <summary>
        /// The controller owns this shape. SetShapeData and AssignShape both dispose the previous
        /// shape through ReleaseShapeResource before replacing it.
        /// </summary>
        private IShape _shape = null;
        private bool _disposed = false;

        /// <summary>
        /// Used here only to create Graphics objects for the text auto-size checks.
        /// </summary>
        private Control _uiOwner;

        /// <summary>
        /// With no shape loaded, the getter reports 0 and the setter drops the value.
        /// </summary>
        public double ShapeRotation
        {
            get
            {
                if (_shape != null)
                    return _shape.Rotation;
                else
                    return 0;
            }
            set
            {
                if (_shape != null)
                    _shape.Rotation = value;
            }
        }

        public IShape Shape
        {
            get { return _shape; }
        }

        public IShape CurrentShape
        {
            get { return _shape; }
        }

        /// <summary>
        /// Builds a new one-element list on each call. With no shape loaded, the list holds a
        /// single null entry rather than being empty or null, so the null test in OnDataUnchanged
        /// always passes.
        /// </summary>
        public List<IShape> SelectedShapes
        {
            get
            {
                return new List<IShape>() { _shape };
            }
        }

        public IAngularDimensionProvider AngularDimensionProvider
        {
            get
            {
                return null;
            }
        }

        public event EventHandler AskForRedraw;
        public event EventHandler DataChanged;

        public ShapeDataController(Control uiOwner)
        {
            _uiOwner = uiOwner;
            _shape = null;
        }

        /// <summary>
        /// Dispose(false) only sets the disposed flag, so the shape is released only when Dispose
        /// is called explicitly.
        /// </summary>
        ~ShapeDataController()
        {
            Dispose(false);
        }

        /// <summary>
        /// The _disposed flag turns any second call into a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    ReleaseShapeResource();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// The old shape is released before the restore. If RestoreShapeFromString yields null, the
        /// controller stays empty and the rotation is discarded. Otherwise the rotation is assigned
        /// before UpdateResource is called on the new shape.
        /// </summary>
        public void SetShapeData(string strXml, double rotation)
        {
            ReleaseShapeResource();

            _shape = PersistHelper.RestoreShapeFromString(strXml);

            if (_shape != null)
            {
                _shape.Rotation = rotation;
                _shape.UpdateResource();
            }
        }

        /// <summary>
        /// Returns an empty string when no shape is loaded.
        /// </summary>
        public string GetShapeData()
        {
            string strText = "";
            if (_shape != null)
                strText = PersistHelper.PersistShapeToString(_shape);

            return strText;
        }

        /// <summary>
        /// The previous shape is disposed first, and the passed shape is then owned and later
        /// disposed by this controller.
        /// </summary>
        public void AssignShape(IShape shape)
        {
            ReleaseShapeResource();
            _shape = shape;
        }

        /// <summary>
        /// Nulls the field after disposing it, so repeated calls, including the one from Dispose,
        /// do nothing more.
        /// </summary>
        public void ReleaseShapeResource()
        {
            if (_shape != null)
            {
                _shape.Dispose();
                _shape = null;
            }
        }

        /// <summary>
        /// A Graphics object is created from the owner control on each call and is disposed by the
        /// using block.
        /// </summary>
        private void CheckAutoSizeForText(IShape shape)
        {
            using (Graphics g = _uiOwner.CreateGraphics())
            {
                UtilShape.CheckShapeAutoSizeForText(g, shape);
            }
        }

        /// <summary>
        /// One Graphics object is shared across all shapes in the list. A null list returns before
        /// any Graphics is created.
        /// </summary>
        private void CheckAutoSizeForText(List<IShape> shapes)
        {
            if (shapes == null)
                return;

            using (Graphics g = _uiOwner.CreateGraphics())
            {
            	foreach (IShape shape in shapes)
                {
                	UtilShape.CheckShapeAutoSizeForText(g, shape);
                }
            }
        }

        /// <summary>
        /// Raised with this controller as sender and empty EventArgs. The null check skips the call
        /// when there are no subscribers.
        /// </summary>
        private void FireEvent_AskForRedraw()
        {
            if (AskForRedraw != null)
                AskForRedraw(this, new EventArgs());
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IShapeProvider Members

        public List<IShape> GetSelectedShapesInZOrder()
        {
            return new List<IShape>() { _shape };
        }

        #endregion

        #region IPropertyEventListener Members


        public void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld)
        {
            return;
        }

        /// <summary>
        /// Writes the settings held in settingBucketOld back onto the selected shapes, rechecks
        /// auto-size and asks for a redraw. It does not raise DataChanged. Exceptions are shown
        /// through LogHelper rather than passed to the caller.
        /// </summary>
        public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
        {
            try
            {
                List<IShape> shapes = SelectedShapes;
                if (shapes != null)
                {
                    ShapeSettingsHelper.UpdateShapesSettings(shapes, settingBucketOld);
                    CheckAutoSizeForText(shapes);
                    FireEvent_AskForRedraw();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Applies the settings to the current shape and raises only AskForRedraw. In this class,
        /// DataChanged comes only from OnDataChanged(ShapeDataSettings, ShapeDataSettings).
        /// </summary>
        public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
        {
            try
            {
                IShape shape = CurrentShape;

                if (shape != null && settings != null)
                {
                    ShapeSettingsHelper.UpdateShapeSettings(shape, settings, bGroupLevel);
                    CheckAutoSizeForText(shape);
                    FireEvent_AskForRedraw();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Each shape key receives its own bucket. A null or empty map returns before any redraw.
        /// The redraw fires once, after the whole loop, so an exception partway through leaves
        /// earlier shapes updated and skips the redraw.
        /// </summary>
        public void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel)
        {
            try
            {
                if (settingBucket == null || settingBucket.Count <= 0)
                    return;

                foreach (KeyValuePair<IShape, ISettingBucket> pair in settingBucket)
                {
                    IShape shape = pair.Key;
                    ShapeSettingsHelper.UpdateShapeSettings(shape, pair.Value, bGroupLevel);
                    CheckAutoSizeForText(shape);
                }
                FireEvent_AskForRedraw();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Both settings objects must be non-null, although only settingsNew is applied. Success
        /// raises DataChanged rather than AskForRedraw.
        /// </summary>
        public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {
            try
            {
                IShape shape = CurrentShape;
                if (shape != null && settingsNew != null && settingsOld != null)
                {
                    ShapeDataSettingsHelper.ConfigShapeWithSettings(shape, settingsNew);
                    CheckAutoSizeForText(shape);                   
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion
    }

    /// <summary>
    /// Each Show*Dialog method follows the same sequence. It snapshots the old bucket map, seeds
    /// the dialog from the first shape's settings, and then reports either the new bucket with the
    /// old map, or the old map alone.
    /// </summary>
    internal class ShapeEffectController
    {
        /// <summary>
        /// The casts below require this object to also implement IPropertyEventListener. Otherwise
        /// they throw InvalidCastException.
        /// </summary>
        private IShapeProvider _shapeProvider = null;
        private IDialogFactory _dialogFactory = null;

        public ShapeEffectController(IShapeProvider shapeProvider, IDialogFactory dialogFactory)
        {
            _shapeProvider = shapeProvider;
            _dialogFactory = dialogFactory;
        }

        /// <summary>
        /// The old bucket map is captured before the dialog opens, so the listener receives it
        /// whether the user accepts or not. The dialog comes from the factory and is not disposed
        /// here.
        /// </summary>
        public void ShowShadowDialog(IWin32Window owner)
        {
            List<IShape> shapes = _shapeProvider.SelectedShapes;
            if (shapes == null)
                return;

            ShadowSettings settings = new ShadowSettings();
            ISettingBucketMap oldBucketMap = ShapeSettingsHelper.GetShadowBucketMapForShapes(shapes);
            ShadowSettings oldSettings = ShapeSettingsHelper.GetFirstShadowSettingsForShapes(shapes);

            FormShadow shadowDialog = GetShadowDialog();
            shadowDialog.Init(_shapeProvider);
            shadowDialog.SetData(oldSettings);

            // The && short-circuits, so pressing OK without changing anything also takes the
            // unchanged branch, the same as cancelling.
            if (shadowDialog.ShowDialog(owner) == DialogResult.OK && shadowDialog.IsDataDirty)
            {
                shadowDialog.GetData(settings);
                ISettingBucket newBucket = ShapeSettingsHelper.GetShadowButcket(settings);
                ((IPropertyEventListener)_shapeProvider).OnDataChanged(newBucket, oldBucketMap);
            }
            else
            {
                ((IPropertyEventListener)_shapeProvider).OnDataUnchanged(oldBucketMap);
            }
        }

        /// <summary>
        /// Same flow as the shadow dialog, using the glow helpers and the "Dialog_EffectsGlow"
        /// factory key.
        /// </summary>
        public void ShowGlowDialog(IWin32Window owner)
        {
            List<IShape> shapes = _shapeProvider.SelectedShapes;
            if (shapes == null)
                return;

            GlowSettings settings = new GlowSettings();
            ISettingBucketMap oldBucketMap = ShapeSettingsHelper.GetGlowBucketMapForShapes(shapes);
            GlowSettings oldSettings = ShapeSettingsHelper.GetFirstGlowSettingsForShapes(shapes);

            FormGlow glowDialog = GetGlowDialog();
            glowDialog.Init(_shapeProvider);
            glowDialog.SetData(oldSettings);

            if (glowDialog.ShowDialog(owner) == DialogResult.OK && glowDialog.IsDataDirty)
            {
                glowDialog.GetData(settings);
                ISettingBucket newBucket = ShapeSettingsHelper.GetGlowButcket(settings);
                ((IPropertyEventListener)_shapeProvider).OnDataChanged(newBucket, oldBucketMap);
            }
            else
            {
                ((IPropertyEventListener)_shapeProvider).OnDataUnchanged(oldBucketMap);
            }
        }

        /// <summary>
        /// Same flow as the shadow dialog, using the wavy-line helpers and the "Dialog_WavyLine"
        /// factory key.
        /// </summary>
        public void ShowWavyLineDialog(IWin32Window owner)
        {
            List<IShape> shapes = _shapeProvider.SelectedShapes;
            if (shapes == null)
                return;

            WavyLineSettings settings = new WavyLineSettings();
            ISettingBucketMap oldBucketMap = ShapeSettingsHelper.GetWavyLineBucketMapForShapes(shapes);
            WavyLineSettings oldSettings = ShapeSettingsHelper.GetFirstWavyLineSettingsForShapes(shapes);

            FormWavyLine wavyLineDialog = GetWavyLineDialog();
            wavyLineDialog.Init(_shapeProvider);
            wavyLineDialog.SetData(oldSettings);

            if (wavyLineDialog.ShowDialog(owner) == DialogResult.OK && wavyLineDialog.IsDataDirty)
            {
                wavyLineDialog.GetData(settings);
                ISettingBucket newBucket = ShapeSettingsHelper.GetWavyLineButcket(settings);
                ((IPropertyEventListener)_shapeProvider).OnDataChanged(newBucket, oldBucketMap);
            }
            else
            {
                ((IPropertyEventListener)_shapeProvider).OnDataUnchanged(oldBucketMap);
            }
        }

        /// <summary>
        /// Unlike the other dialogs, this one is constructed directly and disposed by the using
        /// block when the method returns.
        /// </summary>
        public void ShowRoundCornerDialog(IWin32Window owner)
        {
            List<IShape> shapes = _shapeProvider.SelectedShapes;
            if (shapes == null)
                return;

            RoundCornersSettings settings = new RoundCornersSettings();
            ISettingBucketMap oldBucketMap = ShapeSettingsHelper.GetRoundCornersBucketMapForShapes(shapes);
            RoundCornersSettings oldSettings = ShapeSettingsHelper.GetFirstRoundCornersForShapes(shapes);

            using (FormRoundCorners roundCornerDialog = new FormRoundCorners())
            {
                roundCornerDialog.Init(_shapeProvider);
                roundCornerDialog.SetData(oldSettings);

                if (roundCornerDialog.ShowDialog(owner) == DialogResult.OK && roundCornerDialog.IsDataDirty)
                {
                    roundCornerDialog.GetData(settings);
                    ISettingBucket newBucket = ShapeSettingsHelper.GetRoundCornersButcket(settings);
                    ((IPropertyEventListener)_shapeProvider).OnDataChanged(newBucket, oldBucketMap);
                }
                else
                {
                    ((IPropertyEventListener)_shapeProvider).OnDataUnchanged(oldBucketMap);
                }
            }
        }

        /// <summary>
        /// Applies the shadow without a dialog. It copies the application's preferred shadow,
        /// forces UseShadow to true, and always reports the result as a change against the current
        /// bucket map.
        /// </summary>
        public void ApplyShadowToCurrentShapes()
        {
            List<IShape> shapes = _shapeProvider.SelectedShapes;
            if (shapes == null)
                return;

            ISettingBucketMap oldBucketMap = ShapeSettingsHelper.GetShadowBucketMapForShapes(shapes);
            ShadowSettings settings = new ShadowSettings();
            settings.CopyFrom(AppEnvironment.GetInstance().AppSettings.PreferredShadow);
            settings.UseShadow = true;

            ISettingBucket newBucket = ShapeSettingsHelper.GetShadowButcket(settings);
            ((IPropertyEventListener)_shapeProvider).OnDataChanged(newBucket, oldBucketMap);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the factory returns another form type for this
        /// key.
        /// </summary>
        private FormShadow GetShadowDialog()
        {
            return (FormShadow)_dialogFactory.FetchDialog("Dialog_EffectsShadow");
        }

        private FormGlow GetGlowDialog()
        {
            return (FormGlow)_dialogFactory.FetchDialog("Dialog_EffectsGlow");
        }

        private FormWavyLine GetWavyLineDialog()
        {
            return (FormWavyLine)_dialogFactory.FetchDialog("Dialog_WavyLine");
        }
    }

    /// <summary>
    /// Reports zero for every preferred size and count, so any layout values must come from
    /// elsewhere.
    /// </summary>
    internal class ShapeItemsDisplayer : IGalleryItemsDisplayer
    {
        /// <summary>
        /// The caller's list is kept by reference, so later changes to that list show up in Count
        /// and in drawing.
        /// </summary>
        List<IShape> _shapes = null;
        Margin _marginItem = null;

        public int Count
        {
            get
            {
                if (_shapes != null)
                    return _shapes.Count;

                return 0;
            }
        }

        public Size PreferedItemSize
        {
            get { return new Size(0,0); }
        }

        public int PreferedColumnCount
        {
            get { return 0; }
        }

        public int PreferedRowCountInView
        {
            get { return 0; }
        }

        public ShapeItemsDisplayer(List<IShape> shapes)
        {
            _shapes = shapes;
            // Every item is drawn inside a uniform margin of 4.
            _marginItem = new Margin(4);
        }

        public void DrawItem(Graphics g, int index, Rectangle r)
        {
            IShape shape = GetShapeByIndex(index);

            if (g != null && shape != null)
            {
                DrawShape(g, r, _marginItem, shape, 1f);
            }
        }

        /// <summary>
        /// The highlight box grows the item rectangle by 3 on the left and top and by 2 on the
        /// right and bottom. For example, r = (10,10,40,40) gives a highlight of (7,7,45,45).
        /// </summary>
        public void DrawItem(Graphics g, int index, Rectangle r, bool highLighted)
        {
            IShape shape = GetShapeByIndex(index);
            if (g == null || shape == null)
                return;

            if (highLighted)
            {
                Rectangle rHighlight = new Rectangle(r.X - 3, r.Y - 3, r.Width + 5, r.Height + 5);
                HighlightBoxDrawer.DrawHighlightRect(g, rHighlight);
            }
            DrawShape(g, r, _marginItem, shape, 1f);
        }

        /// <summary>
        /// Valid indices run from 0 to Count - 1. A null list gives a Count of 0, so no index is
        /// valid.
        /// </summary>
        public bool IsIndexValid(int index)
        {
            return (index >= 0 && index < Count)  ;
        }

        public string GetItemName(int index)
        {
            string strName = "";
            IShape shape = GetShapeByIndex(index);
            if (shape != null)
                strName = NameTypeConverter.GetShapeTypeName((ShapeType)shape.Type);
            return strName;
        }

        /// <summary>
        /// Drawing uses a temporary clone that the using block disposes, so the listed shape itself
        /// is not passed to UtilShape.DrawShape.
        /// </summary>
        private void DrawShape(Graphics g, Rectangle rRegion, Margin margin, IShape shape, float zoomFactor)
        {
            using (IShape cloneShape = CreateCopyForShape(shape))
            {
                if (cloneShape != null)
                {
                    UtilShape.DrawShape(g, rRegion, _marginItem, cloneShape, zoomFactor);
                }
            }
        }

        private IShape CreateCopyForShape(IShape shape)
        {
            IShape clonedShape = null;

            if (shape == null)
                return null;

            if (SpecialShapeHelper.IsSpecialShape(shape))
            {
                using (IShape dummyShape = SpecialShapeHelper.CreateDummyShape(shape))
                {
                    clonedShape = dummyShape.Clone() as IShape;
                }
            }
            else
            {
                clonedShape = shape.Clone() as IShape;
            }

            return clonedShape;
        }

        /// <summary>
        /// No bounds check is made here. An out-of-range index throws from the List indexer, so
        /// check it with IsIndexValid first.
        /// </summary>
        private IShape GetShapeByIndex(int index)
        {
            if (_shapes != null)
                return _shapes[index];

            return null;
        }
    }

    /// <summary>
    /// Builds the bitmap through a ShapeBitmapCreator created once from the settings and picture
    /// document.
    /// </summary>
    internal class ShapePictureSaver
    {
        ShapeAsPictureSettings _settings = null;
        IFileService _fileService = null;
        ShapeBitmapCreator _bmpCreator = null;

        public ShapePictureSaver(ShapeAsPictureSettings settings, IPicDocument picDoc, IFileService fileService)
        {
            _settings = settings;
            _fileService = fileService;
            _bmpCreator = new ShapeBitmapCreator(settings, picDoc);
        }

        /// <summary>
        /// Returns false only for a null or empty list, and otherwise returns true after exporting.
        /// The image type is derived from whatever file name the file service returns.
        /// </summary>
        public bool SaveShapesAsPicture(List<IShape> vShapes)
        {
            if (vShapes == null || vShapes.Count <= 0)
                return false;

            string strDefaultFileName = ConstructDefaultFileName(vShapes);
            string strFileName = _fileService.ChooseSaveImageFile(strDefaultFileName, false);
            ImageType picType = UtilAppImage.GetImageType(strFileName);

            using (Bitmap bmp = _bmpCreator.CreateBitmapFromShapes(vShapes, picType))
            {
                UtilAppImage.ExportImageToFile(bmp, strFileName);
            }
            return true;
        }

        /// <summary>
        /// A single shape is named after its shape type, while two or more shapes get "Shapes". The
        /// name is then combined with the configured default image type.
        /// </summary>
        private string ConstructDefaultFileName(List<IShape> vShapes)
        {
            string strName = "Shapes";
            if (vShapes.Count == 1)
            {
                strName = NameTypeConverter.GetShapeTypeName((ShapeType)vShapes[0].Type);
            }
            return UtilImageFileName.GetImageFileName(strName, _settings.DefaultImageType);
        }
    }
}

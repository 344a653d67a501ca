/*
 * Opens modal dialogs that edit the settings of individual shape kinds. The leader-line,
 * angular-dimension and highlighter methods follow one pattern: load the given settings object
 * into the dialog, and only on OK copy the dialog's values back into that same object and return
 * true, so the caller's object is edited in place. Scale bar editing goes to a
 * PropertyDialogController instead, which Init must supply together with the owner window before
 * ConfigScaleBar is called. ShapeProvider is handed to the leader-line and angular-dimension
 * dialogs when they are created.
 */
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Controls;
using minoTec.Render;

namespace minoTec.Domain
{
    class ConfigShapeProperties : IConfigShapeProperties
    {
        ISpecialCharSymbolSettings _specialCharSymbols;
        IShapeProvider _shapeProvider;

        PropertyDialogController _propertyDialogController;
        IWin32Window _owner;

        #region Properties - Implements the IConfigShapeProperties interface

        public IShapeProvider ShapeProvider
        {
            get { return _shapeProvider; }
            set { _shapeProvider = value; }
        }

        #endregion Properties - Implements the IConfigShapeProperties interface

        #region Constructor

        public ConfigShapeProperties(ISpecialCharSymbolSettings specialCharSymbols)
        {
            _specialCharSymbols = specialCharSymbols;
        }
                
        #endregion Constructor

        #region Methods    - Implements the IConfigShapeProperties interface

        public bool ConfigLeaderLine(IDataSettings data)
        {
            bool altered = false;

            using (var dlg = new FormLeaderLineSettings(_specialCharSymbols, _shapeProvider))
            {
                // The as cast yields null when data is a different settings type.
                dlg.SetData(data as LeaderLineSettings);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.GetData(data as LeaderLineSettings);
                    altered = true;
                }
            }

            return altered; 
        }

        public bool ConfigScaleBar(IDataSettings data)
        {
            // The passed data is not used here, and false is returned whatever happens in the
            // properties dialog.
            _propertyDialogController.ShowProperties(_owner, ShapeSettingsType.ScaleBar);
            return false;
        }

        public bool ConfigAngularDimension(IDataSettings data, IAngularDimensionProvider angularDimensionProvider)
        {
            bool altered = false;

            using (var dlg = new FormAngularDimensionSettings(_specialCharSymbols, _shapeProvider, angularDimensionProvider))
            {
                dlg.SetData(data as AngularDimensionSettings);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.GetData(data as AngularDimensionSettings);
                    altered = true;
                }
            }

            return altered;
        }

        public bool ConfigHighlighter(IDataSettings data, IHighlighterProvider highlighterProvider)
        {
            bool altered = false;

            // Unlike the other dialogs, this one gets neither the special-character symbols nor
            // the shape provider.
            using (var dlg = new FormHighlighterSettings(highlighterProvider /* container to persist data */))
            {
                dlg.SetData(data as HighlightSettings);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.GetData(data as HighlightSettings);
                    altered = true;
                }
            }

            return altered;
        }

        #endregion Methods - Implements the IConfigShapeProperties interface

        #region Methods    - Helper methods

        /// <summary>
        /// Not part of the interface; it stores the owner window and controller that ConfigScaleBar
        /// relies on.
        /// </summary>
        public void Init(IWin32Window owner, PropertyDialogController propertyDialogController)
        {
            _owner = owner;
            _propertyDialogController = propertyDialogController;
        }

        #endregion Methods - Helper methods
    }
}

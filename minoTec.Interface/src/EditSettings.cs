/*
 * Holds editing options: two non-negative buffer sizes, several creation flags, an angular
 * dimension choice, and nested highlight settings. The constructor and Reset load the same
 * defaults: buffers come from Constants, and every flag is false except
 * MeasureAngularDimensionLessThan180, which is true. CopyFrom goes through the property setters,
 * so the buffer lower bounds also apply to copied values.
 */
namespace minoTec.Interface
{
    public class EditSettings
    {
        int _editBuffer;

        public int EditBuffer
        {
            get { return _editBuffer; }
            set 
            {
                _editBuffer = value;
                // Negative values become 0, for example -5 is stored as 0.
                if (_editBuffer < 0)
                    _editBuffer = 0;
            }
        }

        int _hitTestBuffer;

        public int HitTestBuffer
        {
            get { return _hitTestBuffer; }
            set 
            {
                _hitTestBuffer = value;
                // Zero is also mapped to 0, so the result matches the EditBuffer rule: anything
                // below 0 becomes 0.
                if (_hitTestBuffer <= 0)
                    _hitTestBuffer = 0;
            }
        }

        bool _rightClickFinishCreation;

        public bool RightClickFinshCreation
        {
            get { return _rightClickFinishCreation; }
            set { _rightClickFinishCreation = value; }
        }

        bool _setLinearDimensionWithSpatialDistance;

        public bool AutoLinearDimensionWithSpatialDistance
        {
            get { return _setLinearDimensionWithSpatialDistance; }
            set { _setLinearDimensionWithSpatialDistance = value; }
        }

        bool _autoCreateLinearDimension;

        public bool AutoCreateDimensionLine
        {
            get { return _autoCreateLinearDimension; }
            set { _autoCreateLinearDimension = value; }
        }

        bool _continuousCreation;

        public bool ContinuousCreation
        {
            get { return _continuousCreation; }
            set { _continuousCreation = value; }
        }

        bool _measureAngularDimensionLess180;
        public bool MeasureAngularDimensionLessThan180
        {
            get { return _measureAngularDimensionLess180; }
            set { _measureAngularDimensionLess180 = value; }
        }

        HighlightEditSettings _highlightEditSettings;
        public HighlightEditSettings HighlightSettings
        {
            get { return _highlightEditSettings; }
            set { _highlightEditSettings = value; }
        }

        /// <summary>
        /// Creates its own HighlightEditSettings, which CopyFrom and Reset later update in place
        /// rather than replace.
        /// </summary>
        public EditSettings()
            : base()
        {
            _editBuffer = Constants.DefaultEditBuffer;
            _hitTestBuffer = Constants.DefaultHitTestBuffer;
            _rightClickFinishCreation = false;
            _setLinearDimensionWithSpatialDistance = false;
            _autoCreateLinearDimension = false;
            _continuousCreation = false;
            _measureAngularDimensionLess180 = true;

            _highlightEditSettings = new HighlightEditSettings();
        }

        /// <summary>
        /// Null data is ignored. The highlight settings receive CopyFrom on the existing instance
        /// instead of being replaced.
        /// </summary>
        public void CopyFrom(EditSettings data)
        {
            if (data != null)
            {
                EditBuffer = data.EditBuffer;
                HitTestBuffer = data.HitTestBuffer;
                ContinuousCreation = data.ContinuousCreation;
                RightClickFinshCreation = data.RightClickFinshCreation;

                AutoLinearDimensionWithSpatialDistance = data.AutoLinearDimensionWithSpatialDistance;
                AutoCreateDimensionLine = data.AutoCreateDimensionLine;

                MeasureAngularDimensionLessThan180 = data.MeasureAngularDimensionLessThan180;

                _highlightEditSettings.CopyFrom(data.HighlightSettings);
            }
        }

        /// <summary>
        /// Writes the fields directly. The highlight object is reset in place, so an instance
        /// assigned through the HighlightSettings setter is the one that gets reset.
        /// </summary>
        public void Reset()
        {
            _editBuffer = Constants.DefaultEditBuffer;
            _hitTestBuffer = Constants.DefaultHitTestBuffer;
            _continuousCreation = false;
            _rightClickFinishCreation = false;
            _setLinearDimensionWithSpatialDistance = false;
            _autoCreateLinearDimension = false;
            _measureAngularDimensionLess180 = true;

            _highlightEditSettings.Reset();
        }
    }
}

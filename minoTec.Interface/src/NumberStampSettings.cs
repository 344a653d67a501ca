/*
 * Extends StampSettings for numbered stamps with a start number and a nested
 * SecondLevelNumberSettings that is created in the constructor and kept for the object's lifetime.
 * Reset restores the number defaults and then the base defaults. CopyFrom copies the number
 * settings, the geometry and the shape properties, and gives this object its own clone of the
 * source shape.
 */
namespace minoTec.Interface
{
    public class NumberStampSettings : StampSettings
    {
        public const int MinCounterValue = int.MinValue;
        public const int MaxCounterValue = int.MaxValue;

        public const int DefaultStartNumber = 1;

        private int _startNumber = DefaultStartNumber;
        private SecondLevelNumberSettings _secondLevelNumberSettings;

        public int StartNumber { get => _startNumber;
            set
            {
                _startNumber = value;
                // These bounds span the whole int range, so the clamp leaves every value as it is.
                UtilValueRange.ClampInt(ref _startNumber, MinCounterValue, MaxCounterValue);
            }
        }

        public SecondLevelNumberSettings SecondLevelNumberSettings { get => _secondLevelNumberSettings; set => _secondLevelNumberSettings = value; }

        public NumberStampSettings()
        {
            _secondLevelNumberSettings = new SecondLevelNumberSettings();
        }

        public override void Reset()
        {
            StartNumber = DefaultStartNumber;
            _secondLevelNumberSettings.Reset();
            base.Reset();
        }

        public void CopyFrom(NumberStampSettings data)
        {
            if (data != null)
            {
                StartNumber = data.StartNumber;
                // The source values are copied into the existing nested object; its reference is
                // not taken.
                _secondLevelNumberSettings.CopyFrom(data.SecondLevelNumberSettings);
                Width = data.Width;
                Height = data.Height;
                ShapeType = data.ShapeType;
                Rotation = data.Rotation;
                ShapeProperties.CopyFrom(data.ShapeProperties);
                ReleaseResources();
                // The target keeps the result of Clone() and never the source's reference, so the
                // two settings do not share a shape object; a null source shape leaves null.
                _shape = data.Shape == null ? null : (data.Shape.Clone() as IShape);
            }
        }
    }
}

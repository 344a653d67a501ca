/*
 * Describes how a numbered-list marker looks: numeral type, prefix and appendix text, case,
 * starting number, spacing, vertical offset, size factor and a custom font, all tagged with a
 * Guid. The numeric setters clamp to fixed ranges. Reset restores the defaults, and Clear turns
 * numbering off with NumeralType.None and an empty appendix. CopyFrom copies every value including
 * the Id, while CopyBaseDataFrom keeps this object's own starting number. Static helpers work out
 * displayed numbers and fill lists with independent copies.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public class NumberedListSettings
    {
        public const string DefaultAppendix = ".";
        public const int DefaultStartingNumber = 1;
        public const int MinStartingNumber = 1;
        public const int MaxStartingNumber = 65536;
        public const double MinSpacing = 0;
        public const double MaxSpacing = 1000;
        public const double MinVerticalPosition = -1000;
        public const double MaxVerticalPosition = 1000;

        private string _prefix = string.Empty;
        private NumeralType _numeralType;

        private string _appendix = DefaultAppendix;

        private bool _isUpperCase;
        private int _startingNumber = DefaultStartingNumber;
        private double _spacing = 5;
        private double _verticalPosAdjustment;
        private double _sizeFactor = 100;

        private CustomFontSettings _customFontSettings;
        /// <summary>
        /// The constructor overwrites this empty Guid, so every new instance starts with a unique
        /// Id.
        /// </summary>
        private Guid _id = Guid.Empty;

        public Guid Id { get { return _id; } set { _id = value; } }
        public NumeralType NumeralType { get { return _numeralType; } set { _numeralType = value; } }
        public string Prefix { get { return _prefix; } set { _prefix = value; } }
        public string Appendix { get { return _appendix; } set { _appendix = value; } }
        public bool IsUpperCase { get { return _isUpperCase; } set { _isUpperCase = value; } }

        public int StartingNumber
        {
            get { return _startingNumber; }
            set
            {
                _startingNumber = value;
                // For example, 0 becomes 1 and 70000 becomes 65536.
                UtilValueRange.ClampInt(ref _startingNumber, MinStartingNumber, MaxStartingNumber);
            }
        }

        public CustomFontSettings CustomFontSettings { get { return _customFontSettings; } set { _customFontSettings = value; } }

        public double Spacing
        {
            get { return _spacing; }
            set
            {
                _spacing = value;
                UtilValueRange.ClampDouble(ref _spacing, MinSpacing, MaxSpacing);
            }
        }

        public double VerticalPosAdjustment
        {
            get { return _verticalPosAdjustment; }
            set
            {
                _verticalPosAdjustment = value;
                UtilValueRange.ClampDouble(ref _verticalPosAdjustment, MinVerticalPosition, MaxVerticalPosition);
            }
        }

        public double SizeFactor
        {
            get { return _sizeFactor; }
            set
            {
                _sizeFactor = value;
                // Values are held between 10 and 1000, so 5 becomes 10 and the default 100 stays
                // as it is.
                UtilValueRange.ClampDouble(ref _sizeFactor, 10, 1000);
            }
        }

        public NumberedListSettings()
        {
            _id = Guid.NewGuid();
            _customFontSettings = new CustomFontSettings();
        }

        public void CopyFrom(NumberedListSettings data)
        {
            if (data != null)
            {
                // The Id is copied too, so a copy carries the same Id as its source.
                Id = data.Id;
                NumeralType = data.NumeralType;
                Prefix = data.Prefix;
                Appendix = data.Appendix;
                IsUpperCase = data.IsUpperCase;
                StartingNumber = data.StartingNumber;
                Spacing = data.Spacing;
                VerticalPosAdjustment = data.VerticalPosAdjustment;
                SizeFactor = data.SizeFactor;
                // The font values are copied into this object's existing CustomFontSettings rather
                // than by sharing the source's object.
                CustomFontSettings.CopyFrom(data.CustomFontSettings);
            }
        }

        /// <summary>
        /// Copies everything CopyFrom does except StartingNumber, so a list can take another list's
        /// appearance and keep its own numbering start.
        /// </summary>
        public void CopyBaseDataFrom(NumberedListSettings data)
        {
            if (data != null)
            {
                Id = data.Id;
                NumeralType = data.NumeralType;
                Prefix = data.Prefix;
                Appendix = data.Appendix;
                IsUpperCase = data.IsUpperCase;
                Spacing = data.Spacing;
                VerticalPosAdjustment = data.VerticalPosAdjustment;
                SizeFactor = data.SizeFactor;
                CustomFontSettings.CopyFrom(data.CustomFontSettings);
            }
        }

        /// <summary>
        /// The fields are written directly, so the setter clamps are not run; the Id is kept.
        /// </summary>
        public void Reset()
        {
            _numeralType = NumeralType.Normal;
            _prefix = string.Empty;
            _appendix = DefaultAppendix;
            _isUpperCase = false;
            _startingNumber = DefaultStartingNumber;
            _customFontSettings.Reset();
            _spacing = 5;
            _verticalPosAdjustment = 0;
            _sizeFactor = 100;
        }

        /// <summary>
        /// Differs from Reset only in NumeralType.None and an empty appendix in place of ".".
        /// </summary>
        public void Clear()
        {
            _numeralType = NumeralType.None;
            _prefix = string.Empty; 
            _appendix = string.Empty;
            _isUpperCase = false;
            _startingNumber = DefaultStartingNumber;
            _customFontSettings.Reset();
            _spacing = 5;
            _verticalPosAdjustment = 0;
            _sizeFactor = 100;
        }

        /// <summary>
        /// Index 0 maps to the starting number: index 2 with StartingNumber 5 gives 7, and index 2
        /// with null data gives 3.
        /// </summary>
        public static int GetResultNumber(int index, NumberedListSettings data = null)
        {
            var startNumber = data?.StartingNumber ?? DefaultStartingNumber;
            return index + startNumber;
        }

        /// <summary> array of NumberedListSettings class items </summary>
        /// <param name="sourceItems"> the source array </param>
        /// <param name="destItems">the destination array </param>
        public static void CopyArray(List<NumberedListSettings> sourceItems, List<NumberedListSettings> destItems)
        {
            // If either list is null, nothing happens.
            if (sourceItems == null || destItems == null) return;

            // The destination is emptied first and then filled with new copies, so later edits to
            // items in one list don't reach the other; the copied Ids stay the same.
            destItems.Clear();
            destItems.Capacity = sourceItems.Count;
            foreach (var listItem in sourceItems)
            {
                var item = new NumberedListSettings();
                item.CopyFrom(listItem);
                destItems.Add(item);
            }
        }

        /// <summary>
        /// A null source item or destination list is ignored, and nothing is added.
        /// </summary>
        public static void AddCopyToArray(NumberedListSettings sourceItem, List<NumberedListSettings> destItems)
        {
            if (sourceItem != null && destItems != null)
            {
                var item = new NumberedListSettings();
                item.CopyFrom(sourceItem);
                destItems.Add(item);
            }
        }

        /// <summary> array of NumberedListSettings class items </summary>
        /// <param name="sourceItems"> the source array </param>
        /// <param name="destItems">the destination array </param>
        public static void AddCopyToArray(List<NumberedListSettings> sourceItems, List<NumberedListSettings> destItems)
        {
            if (sourceItems == null || destItems == null) return;

            // Capacity is set to the combined count first, so the list does not grow step by step
            // during the appends.
            destItems.Capacity = sourceItems.Count + destItems.Count;
            foreach (var listItem in sourceItems)
            {
                var item = new NumberedListSettings();
                item.CopyFrom(listItem);
                destItems.Add(item);
            }
        }
    }
}

/*
 * Holds one shared, process-wide catalogue of predefined symbol bullets and numbered-list styles,
 * built once by the static constructor. Each entry gets its own Guid, except the first in each
 * list, which uses Guid.Empty. Callers can read the shared lists directly through BulletedList and
 * NumberedList. Or they can pass their own list to GetBulletedLists or GetNumberedLists, which
 * empty it and refill it with new settings objects filled by CopyFrom. The order of the Add calls
 * in the Init methods sets the index order that callers see.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// The predefined symbol bullets and numbered lists.
    /// </summary>
    public static class PredefinedTextLists
    {
        /// <summary>
        /// Font family names for the symbol glyphs of the bullets. Each bullet stores one of these
        /// names together with one character from that font.
        /// </summary>
        private const string FontWebdings   = "Webdings";
        private const string FontWingdings  = "Wingdings";
        private const string FontWingdings2 = "Wingdings 2";
        private const string FontWingdings3 = "Wingdings 3";

        /// <summary>
        /// Both lists are created and filled only by the Init methods, which the static constructor
        /// calls. From then on they are never replaced.
        /// </summary>
        private static List<BulletedListSettings> _bulletedLists;
        private static List<NumberedListSettings> _numberedLists;

        #region properties
        /// <summary>
        /// Gets all the predefined bulleted lists.
        /// </summary>
        public static List<BulletedListSettings> BulletedList
        {
            // Returns the shared list itself, not a copy, so any change a caller makes to it
            // alters the predefined set for every later reader in the process.
            get => _bulletedLists;
        }

        /// <summary>
        /// Gets all the predefined numbered lists. Like BulletedList, this returns the shared list
        /// itself, so changes made through it are seen by every later reader.
        /// </summary>
        public static List<NumberedListSettings> NumberedList
        {
            get => _numberedLists;
        }
        #endregion

        #region constructors and initializer

        /// <summary>
        /// Constructor. Initialize the predefined bullet and numbered lists.
        /// </summary>
        static PredefinedTextLists()
        {
            // The runtime runs this static constructor once, before any member of the class is
            // first used, so both lists exist before any getter or Get method can read them.
            InitBulletedLists();
            InitNumberedLists();
        }

        /// <summary>
        /// Replaces the contents of the caller's list with one new BulletedListSettings per
        /// predefined bullet, in catalogue order, each filled by CopyFrom. A null argument is
        /// ignored without error. Any entries the caller already had are dropped by Clear.
        /// </summary>
        public static void GetBulletedLists(List<BulletedListSettings> data)
        {
            if (data == null)
                return;

            data.Clear();

            foreach(var v in _bulletedLists)
            {
                var item = new BulletedListSettings();
                item.CopyFrom(v);

                data.Add(item);
            }
        }

        /// <summary>
        /// Works like GetBulletedLists, but for the numbered styles. A null list is ignored, and an
        /// existing list is cleared and then refilled in catalogue order.
        /// </summary>
        public static void GetNumberedLists(List<NumberedListSettings> data)
        {
            if (data == null)
                return;

            data.Clear();

            foreach (var v in _numberedLists)
            {
                var item = new NumberedListSettings();
                item.CopyFrom(v);

                data.Add(item);
            }
        }


        /// <summary>
        /// Initialize the predefined bulleted lists.
        /// </summary>
        private static void InitBulletedLists()
        {
            // The list is created before the AddBulletdList calls because each of those calls
            // appends to this field.
            _bulletedLists = new List<BulletedListSettings>();

            // Sixteen entries follow, and all of them are symbol bullets taken from the Wingdings
            // font families. Their position in this sequence is their index in BulletedList.
            AddBulletdList(Guid.Empty,    FontWingdings2, '\u0097');
            AddBulletdList(Guid.Parse("E4CD004E-E85D-4B71-8F05-A8B9AB133C79"), FontWingdings2, '¡');
            AddBulletdList(Guid.Parse("B41926A3-8F7E-4240-B771-50D8D24057F9"), FontWingdings,  'ú');
            AddBulletdList(Guid.Parse("3A1CEE3C-6F70-4660-B223-90FD39E08068"), FontWingdings,  'w');
            AddBulletdList(Guid.Parse("5C3055BF-B399-42EC-8082-1CBEF067D86C"), FontWingdings2, '·');
            AddBulletdList(Guid.Parse("633121C8-8F33-4B3A-80AC-4F6A1253668B"), FontWingdings,  'v');
            AddBulletdList(Guid.Parse("ACB9C816-5BBD-4801-8C69-E1A067985C12"), FontWingdings3, '\u0081');
            AddBulletdList(Guid.Parse("0A729987-4B9B-49C6-ABE6-47F68684B37C"), FontWingdings2, 'P');
            AddBulletdList(Guid.Parse("45A2F0F4-9FF2-4AE6-9354-ADA18508EFF8"), FontWingdings2, 'R');
            AddBulletdList(Guid.Parse("8EA2E026-D82D-45A3-8169-8BB3F518844C"), FontWingdings2, 'Î');
            AddBulletdList(Guid.Parse("8A894901-7159-40EC-9988-031D47613DC2"), FontWingdings2, 'S');
            AddBulletdList(Guid.Parse("7FCD835E-4026-4E8E-9C15-A7E6200C5A1C"), FontWingdings2, '\u0099');
            AddBulletdList(Guid.Parse("2BF91F63-D90A-4447-943B-0BC79D0DE77D"), FontWingdings2, 'ê');
            AddBulletdList(Guid.Parse("B150645B-EFCA-45C3-98F0-AF0C08A5CFEB"), FontWingdings2, 'è');
            AddBulletdList(Guid.Parse("2E6A85C6-0327-49B2-9ADD-ECC023D98E6F"), FontWingdings3, '\u0086');
            AddBulletdList(Guid.Parse("026A6106-2BE2-4162-8B46-CE3A380537A3"), FontWingdings,  'Ø');


        }

        /// <summary>
        /// Builds one symbol-type bullet from an id, a font name and a character in that font, and
        /// appends it to _bulletedLists. The list must already exist when this runs.
        /// </summary>
        private static void AddBulletdList(Guid id, string symbolFont, char symbolChar)
        {
            var list = new BulletedListSettings();

            list.Id          = id;
            list.BulletType  = BulletType.Symbol;
            list.SymbolFont  = symbolFont;
            list.SymbolChar  = symbolChar;

            _bulletedLists.Add(list);
        }

        /// <summary>
        /// Initialize the predefined numbered lists.
        /// </summary>
        private static void InitNumberedLists()
        {
            // Created first, because AddNumberedList appends to this field.
            _numberedLists = new List<NumberedListSettings>();

            // Eight styles follow: plain, alphabetic and roman numerals, each followed by "." or
            // ")" and with an empty prefix. Only the first alphabetic entry and the first roman
            // entry pass isUpperCase as true. For example, the entries on the two lines after this
            // one are both alphabetic with ".", the first upper case and the second not.
            AddNumberedList(Guid.Empty,                                           NumeralType.Normal,     string.Empty, ".");
            AddNumberedList(Guid.Parse("011FEFC5-5F29-4CAB-A39B-4A3AFD1EFDCA"),   NumeralType.Normal,     string.Empty, ")");
            AddNumberedList(Guid.Parse("3DBC201E-E577-4382-945A-5D5A1451469D"),   NumeralType.Alphabetic, string.Empty, ".", true);
            AddNumberedList(Guid.Parse("E507BA8B-D542-421B-BBC5-BD0C39FDFFA2"),   NumeralType.Alphabetic, string.Empty, ".");
            AddNumberedList(Guid.Parse("652A74EB-860E-45B5-A060-E38C9CCAD99F"),   NumeralType.Alphabetic, string.Empty, ")");
            AddNumberedList(Guid.Parse("37F389C0-F0C3-43D3-ADB1-D5D042017307"),   NumeralType.Roman,      string.Empty, ".", true);
            AddNumberedList(Guid.Parse("7397E353-0F7F-4C5E-80BD-9A68A200D42D"),   NumeralType.Roman,      string.Empty, ".");
            AddNumberedList(Guid.Parse("596FC395-0E64-4F07-BC61-543365380F9C"),   NumeralType.Roman,      string.Empty, ")");
        }

        /// <summary>
        /// Builds one numbered style and appends it to _numberedLists. isUpperCase defaults to
        /// false, so only the entries that pass true are upper case.
        /// </summary>
        private static void AddNumberedList(Guid id,
                                            NumeralType type,
                                            string prefix,
                                            string appendix,
                                            bool isUpperCase = false)
        {
            var list = new NumberedListSettings();

            list.Id           = id;
            list.NumeralType  = type;
            list.Prefix       = prefix;
            list.Appendix     = appendix;
            list.IsUpperCase  = isUpperCase;

            _numberedLists.Add(list);
        }

        #endregion
    }
}

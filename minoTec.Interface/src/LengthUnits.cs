/*
 * An ordered list of length units, each with an ID, plus the ID of a default unit. IDs are
 * compared case-insensitively using the invariant culture. AddUnit and AddItem remove every unit
 * with the same ID before appending, so adding through them keeps one entry per ID and moves a
 * replaced ID to the end. CopyFrom rebuilds the list from new LengthUnit copies.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace minoTec.Interface
{
    public class LengthUnits : IEnumerable<LengthUnit>
    {
        #region Attributes
        public int Count
        {
            get { return _units.Count; }
        }

        /// <summary>
        /// Stored as given; only DefaultUnitExists checks whether a unit with this ID is present.
        /// </summary>
        public string DefaultUnit
        {
            get { return _defaultUnit; }
            set { _defaultUnit = value; }
        }

        public List<LengthUnit> Units
        {
            get { return _units; }
            set { _units = value; }
        }
        #endregion

        #region Fields
        private List<LengthUnit> _units;
        private string _defaultUnit;
        #endregion
        #region Indexer
        public LengthUnit this[int index]
        {
            get { return _units[index]; }
            set { _units[index] = value; }
        }
        #endregion
        #region Methods
        public LengthUnits()
        {
            _units = new List<LengthUnit>();
            _defaultUnit = string.Empty;
        }

        public void Clear()
        {
            _units.Clear();
        }

        /// <summary>
        /// The multiplier passes through LengthUnit's setter, so zero or negative values become
        /// that unit's minimum.
        /// </summary>
        public void AddUnit(string id, string symbol, string fullName, string pluraName, string areaSymbol, double multiplier, bool isSystemUnit = false)
        {
            LengthUnit unit = new LengthUnit();
            unit.ID = id;
            unit.Symbol = symbol;
            unit.FullName = fullName;
            unit.PluraName = pluraName;
            unit.AreaSymbol = areaSymbol;
            unit.Multiplier = multiplier;
            unit.IsSystemUnit = isSystemUnit;
            this.AddItem(unit);
        }

        public void AddItem(LengthUnit item)
        {
            if (item == null) return;
            // Example: with units "mm", "cm" and "m", adding a new "CM" removes "cm" and appends,
            // giving "mm", "m", "CM".
            DeleteUnit(item.ID);
            _units.Add(item);
        }

        public bool UnitExists(string id)
        {
            return SearchByID(id) != null;
        }

        public void CopyFrom(LengthUnits data)
        {
            // A null source leaves both the units and the default ID unchanged.
            if (data == null) return;
            _units.Clear();
            foreach (LengthUnit unit in data)
            {
                LengthUnit newOne = new LengthUnit();
                newOne.CopyFrom(unit);
                _units.Add(newOne);
            }
            // The default ID is copied as is, even if no copied unit has that ID.
            this.DefaultUnit = data.DefaultUnit;
        }

        public bool DefaultUnitExists()
        {
            return UnitExists(_defaultUnit);
        }

        /// <summary>
        /// Returns the first match in list order, or null; a null unitID matches only a unit whose
        /// ID is also null.
        /// </summary>
        public LengthUnit SearchByID(string unitID)
        {
            LengthUnit unit = null;
            foreach (LengthUnit item in _units)
            {
                if (string.Equals(item.ID, unitID, StringComparison.InvariantCultureIgnoreCase))
                {
                    unit = item;
                    break;
                }
            }
            return unit;
        }

        public bool DeleteUnit(string unitID)
        {
            bool bRes = false;
            // Walking backwards keeps RemoveAt from shifting indices not yet visited; every match
            // is removed and the result is true if at least one was.
            for (int i = _units.Count - 1; i >= 0; i--)
            {
                if (string.Equals(_units[i].ID, unitID, StringComparison.InvariantCultureIgnoreCase))
                {
                    _units.RemoveAt(i);
                    bRes = true;
                }
            }
            return bRes;
        }
        #endregion
        #region Implements IEnumerable Interface
        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        public IEnumerator<LengthUnit> GetEnumerator()
        {
            // Wraps the list's own enumerator, so changing the list during a foreach makes the
            // next MoveNext throw.
            List<LengthUnit>.Enumerator tor = _units.GetEnumerator();
            while (tor.MoveNext())
            {
                yield return tor.Current;
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }
}

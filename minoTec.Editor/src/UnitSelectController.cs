/*
 * Keeps two combo boxes in step: one for the unit type (metric or imperial) and one for the units
 * of that type, which LengthUnitSettings supplies. Setting CurrentUnitID finds the unit's type,
 * selects it, refills the unit list only if the type changed, and then selects the matching unit.
 * Reading CurrentUnitID maps the selected item back to a unit ID through _unitDictionary. While
 * the code changes a selection itself, _changedByCode is raised so the SelectedIndexChanged
 * handlers skip it, and those changes never fire DataChanged.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Editor
{
	/// <summary>
	/// Handles the Unit Type and Unit selection.
	/// </summary>
	public class UnitSelectController
	{
		private ComboDropList _cbListUnit = null;
		private ComboDropList _cbListUnitType = null;
		private LengthUnitSettings _settings = null;
		/// <summary>
		/// Maps each unit item key, which is the unit's position 0..n-1 in its type's list, to the
		/// unit ID; PopulateUnitList rebuilds it.
		/// </summary>
		private Dictionary<int, string> _unitDictionary;

		private bool _changedByCode = false; // to avoid event responding

		public event EventHandler DataChanged;

		public string CurrentUnitID
		{
			get
			{
				int n = _cbListUnit.CurrentItemInt;
				if (!_unitDictionary.ContainsKey(n))
				{
					// Hit when no unit is selected or the list has not been filled yet.
					return string.Empty;
				}
				return _unitDictionary[n];
			}
			set
			{
				LengthUnitType unitType = _settings.FindUnitType(value);
				// The type must be applied first, because it refills the list and _unitDictionary
				// that UpdateUIForUnit searches.
				UpdateUIForUnitType(unitType);

				UpdateUIForUnit(value);
			}
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cboxUnitType">ComboBox for Unit Type</param>
		/// <param name="cboxUnit">ComboBox for Unit</param>
		/// <param name="settings">LengthUnitSettings</param>
		public UnitSelectController(ComboBox cboxUnitType, ComboBox cboxUnit,
			LengthUnitSettings settings)
		{
			_settings = settings;

			_changedByCode = true;
			try
			{
				_cbListUnitType = new ComboDropList();
				_cbListUnitType.Init(cboxUnitType);
				_cbListUnitType.AddItem((int)LengthUnitType.Metric, Properties.Resources.UnitSelectController_Metric);
				_cbListUnitType.AddItem((int)LengthUnitType.Imperial, Properties.Resources.UnitSelectController_Imperial);

				_cbListUnit = new ComboDropList();
				_cbListUnit.Init(cboxUnit);

				cboxUnitType.SelectedIndexChanged += new EventHandler(cboxUnitType_SelectedIndexChanged);
				cboxUnit.SelectedIndexChanged += new EventHandler(cboxUnit_SelectedIndexChanged);

				_unitDictionary = new Dictionary<int, string>();
			}
			finally
			{
				_changedByCode = false;
			}

		}
		/// <summary>
		/// Update the UI for the unit type
		/// </summary>
		/// <param name="unitType"></param>
		private void UpdateUIForUnitType(LengthUnitType unitType)
		{
			// When the type is unchanged, the unit list is not rebuilt and keeps its items.
			if (_cbListUnitType.CurrentItemInt == (int)unitType)
			{
				// already set, do nothing
				return;
			}

			// set UI for unit type
			bool oldChange = _changedByCode;
			_changedByCode = true;
			try
			{
				_cbListUnitType.CurrentItemInt = (int)unitType; // select the unit type


				PopulateUnitList(unitType);
			}
			finally
			{
				_changedByCode = oldChange;
			}
		}
		/// <summary>
		/// Update the UI for the unit
		/// </summary>
		/// <param name="unitID"></param>
		private void UpdateUIForUnit(string unitID)
		{
			bool oldChange = _changedByCode;
			_changedByCode = true;
			try
			{
				// Stays -1 if no ID matches, even ignoring case, and is passed to the combo
				// unchanged.
				int n = -1;
				foreach (KeyValuePair<int, string> kv in _unitDictionary)
				{
					if (string.Equals(kv.Value, unitID, StringComparison.InvariantCultureIgnoreCase))
					{
						n = kv.Key;
						break;
					}
				
				}
				_cbListUnit.CurrentItemInt = n;
			}
			finally
			{
				_changedByCode = oldChange;
			}
		}
		/// <summary>
		///  Populate the unit list
		/// </summary>
		/// <param name="unitType"></param>
		private void PopulateUnitList(LengthUnitType unitType)
		{
			// Get unit 
			LengthUnits unitList = _settings.GetUnitsForType(unitType);

			int n = unitList.Count;

			bool oldChange = _changedByCode;
			_changedByCode = true;
			try
			{
				// Both are cleared and refilled together, so key k means the same unit in the
				// dictionary and in the combo.
				_unitDictionary.Clear();
				_cbListUnit.Clear(); // reset the list
				for (int k = 0; k < n; k ++)
				{
					// Add units of the type
					_unitDictionary.Add(k, ((MeasurementUnit)unitList[k]).ID);
					_cbListUnit.AddItem(k, ((MeasurementUnit)unitList[k]).FullName);
				}
			}
			finally
			{
				_changedByCode = oldChange;
			}
		}

		private void FireEvent_DataChanged()
		{
			if (DataChanged != null)
			{
				DataChanged(this, new EventArgs());
			}
		}
		#region Event Handling
		private void cboxUnitType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
					LengthUnitType unitType = 
						(LengthUnitType)_cbListUnitType.CurrentItemInt;

					PopulateUnitList(unitType);
					// A user's type change selects that type's default unit and then fires
					// DataChanged once.
					string defaultID = _settings.GetDefaultUnitForType(unitType);
					UpdateUIForUnit(defaultID);
					FireEvent_DataChanged();
				}
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void cboxUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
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
}

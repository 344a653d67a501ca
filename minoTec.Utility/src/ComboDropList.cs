using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Utility
{
	/// <summary>
	/// Wraps a ComboBox whose items are ItemValue key/text pairs. Every member quietly does
	/// nothing, or returns -1 or an empty string, until Init supplies a box.
	/// </summary>
	public class ComboDropList
	{
		public virtual int CurrentItemInt
		{
			get
			{
				if (m_comboBox == null)
					return -1;

				// try to get the selected item
				ItemValue value = m_comboBox.SelectedItem as ItemValue;
				if (value != null)
					return value.Key;
				else
					return -1;
			}
			// Selects the first item with a matching key; when no item matches, the selection is
			// cleared to -1.
			set
			{
				if (m_comboBox == null)
					return;

				int	count = m_comboBox.Items.Count;
				int	  iIndex;

				// search the combo list for the specified parameter value.
				for (iIndex = 0; iIndex < count; iIndex++)
				{
					ItemValue value1 = m_comboBox.Items[iIndex] as ItemValue;
					if(value1 != null)
					{
						// if the item at this index has the specified 
						// value, then we found a match.
						//
						if (value1.Key == value)
							break;
					}
				}

				// if we found a matching entry, then set
				// it as the selected item.
				//
				if (iIndex < count)
				   m_comboBox.SelectedIndex = iIndex;
				else
				   m_comboBox.SelectedIndex = -1;
			}
		}
		public virtual string CurrentItemString
		{
			get
			{
				if (m_comboBox == null)
					return "";

				// try to get the selected item
				ItemValue		value = m_comboBox.SelectedItem as ItemValue;
				if (value != null)
					return value.Value;
				else
					return "";
			}
			// Matching uses ordinal string comparison and selects the first match; when no item
			// matches, the selection is cleared.
			set
			{
				if(m_comboBox == null)
					return;

				int		count = m_comboBox.Items.Count;
				int		iIndex;

				// search the combo list for the specified parameter value.
				for (iIndex = 0; iIndex < count; iIndex++)
				{
				 	 ItemValue value1 = m_comboBox.Items[iIndex] as ItemValue;
					 if(value1 != null)
					 {
						// if the item at this index has the specified 
						// value, then we found a match.
						//
						if (value1.Value.CompareTo(value) == 0)
						   break;
					}
				}

				// if we found a matching entry, then set it
				// as the selected item.
				//
				if (iIndex < count)
				   m_comboBox.SelectedIndex = iIndex;
				else
				   m_comboBox.SelectedIndex = -1;
			}
		}

		public virtual void Init(ComboBox comboBox)
		{
			m_comboBox = comboBox;

			if (m_comboBox != null)
			{
		    	// Forces DropDownList style, so the user can only choose listed items and cannot
		    	// type free text.
		    	m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}
		public virtual void Clear()
		{
			if (m_comboBox != null)
			   m_comboBox.Items.Clear();
		}

		public virtual void AddItem(int key, string value)
		{
			if (m_comboBox != null)
			{
				if (value == null)
					value = "";

				ItemValue	item = new ItemValue(key, value); 
				m_comboBox.Items.Add(item);
			}
		}

		/// <summary>
		/// A null text is replaced with an empty string on the caller's item object, so the caller
		/// sees that change.
		/// </summary>
		public virtual void AddItem(ItemValue item)
		{
			if (m_comboBox != null)
			{
				if (item.Value == null)
					item.Value = "";

				m_comboBox.Items.Add(item);
			}
		}

		/// <summary>
		/// BeginUpdate and EndUpdate stop the control redrawing once for every item added.
		/// </summary>
		public virtual void Populate(List<ItemValue> items)
		{
			if (m_comboBox != null)
			{
				m_comboBox.BeginUpdate();
				
				Clear();
				int count = items.Count;
				for (int i = 0; i < count; i++)
				{
					AddItem(items[i]);
				}
				
				m_comboBox.EndUpdate();
			}
		}

		protected ComboBox m_comboBox;
	}
}

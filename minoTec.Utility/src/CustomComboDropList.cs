using System;
namespace minoTec.Utility
{
	/// <summary>
	/// This object can be did from ComboDropList object.
	/// </summary>
	public class CustomComboDropList : ComboDropList
	{
		#region Data

		/// <summary>Whether the current data is changed programmatically.</summary>
		private bool _bChangedByCode = false;
		/// <summary>When DropDownClosed, tells whether current option changed. Let it be a assistant to fire "DataChanged".</summary>
		private int _nCurrentIndex = -1;

		#endregion

		#region Overriden from ComboDropList

		#region Override "CurrentItemInt"
		/// <summary>Gets and sets current selection.</summary>
		public override int CurrentItemInt
		{
			get { return base.CurrentItemInt; }
			set
			{
				// While this flag is set, the combo box handlers below return early, so a
				// selection made in code raises none of this class's events.
				_bChangedByCode = true;
				base.CurrentItemInt = value;
				// The index is saved after a set from code, so the next DropDownClosed compares
				// against it and does not report the code's change as a user change.
				_nCurrentIndex = m_comboBox.SelectedIndex;
				_bChangedByCode = false;
			}
		}
		#endregion

		#region Event Handler
		#region Event "DataChanged"
		/// <summary>Indicates current data has changed.</summary>
		public event EventHandler DataChanged;
		#endregion

		#region Event "TransientDataChanged"
		/// <summary>Indicates data changed temporarily.</summary>
		public event EventHandler TransientDataChanged;
		#endregion

		#region Event "DataUnchanged"
		/// <summary>Indicates current data unchanged.</summary>
		public event EventHandler DataUnchanged;
		#endregion
		#endregion

		#region Override "Init"
		/// <summary>Initializes DropList before usage.</summary>
		/// <param name="comboBox">ComboBox instance.</param>
		public override void Init( System.Windows.Forms.ComboBox comboBox )
		{
			m_comboBox = comboBox;
			if ( m_comboBox != null )
				m_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			// Other combo boxes still work but never raise TransientDataChanged.
			CustomComboBox ccb = comboBox as CustomComboBox;
			if ( ccb != null )
			{
				// Event HighLightedItemChanged is only supported by CustomComboBox
				ccb.HighLightedItemChanged += OnComboBox_HighLightedItemChanged;
			}
			// Unlike the line above, this subscription has no null check, so Init needs a non-null
			// combo box.
			comboBox.DropDownClosed += OnComboBox_DropDownClosed;
		}
		#endregion

		#region Override event handler
		/// <summary>When user highlight item in combobox...</summary>
		/// <param name="sender">ComboBox.</param>
		/// <param name="e">Event data.</param>
		private void OnComboBox_HighLightedItemChanged( object sender, EventArgs e )
		{
			if ( _bChangedByCode )
				return;
			// Exceptions from subscribers are logged and shown instead of escaping the Windows
			// Forms event.
			try
			{
				FireEvent_TransientDataChanged();
			}
			catch ( Exception ex )
			{
				LogHelper.ShowError( ex );
			}
		}

		/// <summary>When ComboBox dropdown closed...</summary>
		/// <param name="sender">ComboBox.</param>
		/// <param name="e">Event data.</param>
		private void OnComboBox_DropDownClosed( object sender, EventArgs e )
		{
			if ( _bChangedByCode )
				return;
			try
			{
				// When dropdown is closed, check if user's selection has been changed.
				if ( _nCurrentIndex == this.CurrentItemInt )
				{
					// Current selection unchanged, close WITHOUT doing anything.
					FireEvent_DataUnchanged();
				}
				else
				{
					// Current selection changed.
					_nCurrentIndex = this.CurrentItemInt;
					// The baseline is updated before firing, so closing the list again on the same
					// item reports DataUnchanged.
					FireEvent_DataChanged();
				}
			}
			catch ( Exception ex )
			{
				LogHelper.ShowError( ex );
			}
		}
		#endregion
		#endregion

		#region Fire Events
		/// <summary>Fires an event telling outside, user's selection has been changed.</summary>
		protected void FireEvent_TransientDataChanged()
		{
			if ( TransientDataChanged != null )
				TransientDataChanged( this, new EventArgs() );
		}

		/// <summary>Fires an event telling outside, user's selection has been changed.</summary>
		protected void FireEvent_DataChanged()
		{
			if ( DataChanged != null )
				DataChanged( this, new EventArgs() );
		}

		/// <summary>Fires an event telling outside, user's selection has remained unchanged.</summary>
		protected void FireEvent_DataUnchanged()
		{
			if ( DataUnchanged != null )
				DataUnchanged( this, new EventArgs() );
		}
		#endregion
	}
}

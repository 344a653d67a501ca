using System;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Controls
{
	/// <summary>
	/// Class that manages all the settings for Jagged Line
	/// </summary>
	internal class JaggedLineSettingsManager : IDataEventListener
	{
		#region public events
		/// <summary>
		/// Event transient data changed
		/// </summary>
		public event EventHandler TransientDataChanged;
		/// <summary>
		/// Event DataChanged
		/// </summary>
		public event EventHandler DataChanged;
		/// <summary>
		/// Event DataUnchanged
		/// </summary>
		public event EventHandler DataUnchanged;
		#endregion

		#region private fields
		/// <summary>
		/// Button on settings control to configure jagged line
		/// </summary>
		private Button _btnConfigure;
		/// <summary>
		/// Button on settings control to choose jagged line pattern
		/// </summary>
		private SelectListItemButton _btnChoosePattern;
		/// <summary>
		/// Settings control
		/// </summary>
		private SettingsControl _settingsControl;
		/// <summary>
		/// Controls jagged line pattern
		/// </summary>
		private JaggedPatternItemController _patternController;
		/// <summary>
		/// _currentData is the committed state reported by GetData; _transientData is a preview
		/// copy that dialogs and the pattern button can change before commit or cancel.
		/// </summary>
		private JaggedLineData _currentData;
		private JaggedLineData _transientData;
		#endregion

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="btnChoosePattern">Button to choose line pattern</param>
		/// <param name="btnConfigure">Button to configure jagged line</param>
		/// <param name="settingsControl">Settings control</param>
		/// <param name="data">Data structure</param>
		public JaggedLineSettingsManager(SelectListItemButton btnChoosePattern,
			Button btnConfigure, SettingsControl settingsControl, JaggedLineData data)
		{
			_currentData = new JaggedLineData();
			_transientData = new JaggedLineData();
			// Both copies start equal, so a preview taken before any change shows the committed
			// values.
			_currentData.CopyFrom(data);
			_transientData.CopyFrom(data);

			// init controllers for the buttons
			this._btnChoosePattern = btnChoosePattern;
			this._settingsControl = settingsControl;
			this._patternController = new JaggedPatternItemController(_btnChoosePattern);
			// The button is set from the committed copy, never from the preview.
			_patternController.SetData(_currentData.PatternType);

			this._btnConfigure = btnConfigure;

			// register event listeners
			RegisterEventListeners();
		}

		#region public methods
		/// <summary>
		/// GEts data
		/// </summary>
		/// <param name="data">Data structure</param>
		public void GetData(JaggedLineData data)
		{
			if (data != null)
				data.CopyFrom(_currentData);
		}
		/// <summary>
		/// Gets transient data
		/// </summary>
		/// <param name="data">Data structure</param>
		public void GetTransientData(JaggedLineData data)
		{
			if (data != null)
				data.CopyFrom(_transientData);
		}
		/// <summary>
		/// Sets data
		/// </summary>
		/// <param name="data">Data structure</param>
		public void SetData(JaggedLineData data)
		{
			// set master data
			_currentData.CopyFrom(data);
			// copy transient data
			_transientData.CopyFrom(data);

			// set line pattern button
			_patternController.SetData(_currentData.PatternType);
		}

		/// <summary>
		/// Sets controls status
		/// </summary>
		public void SetControlStatus()
		{
			// Only the pattern type decides this; other types that are neither wavy nor irregular
			// enable the button, but clicking it opens no dialog.
			_btnConfigure.Enabled = !_currentData.PatternType.Equals(JaggedEdgeType.None);
		}

		/// <summary>
		/// Cleans up for this object
		/// </summary>
		public void Cleanup()
		{
			UnregisterEventListeners();
		}
		/// <summary>
		/// OnDataChanged
		/// </summary>
		public void OnDataChanged(object data)
		{
			// save data to transient data object
			// for wave
			if (data is WavyLineSettings)
			{
				WavyLineSettings ws = data as WavyLineSettings;
				this._transientData.WavyLineData.CopyFrom(ws);
			}
			// for irregular line
			else if (data is IrregularLineSettings)
			{
				IrregularLineSettings irls = data as IrregularLineSettings;
				this._transientData.IrregularLineData.CopyFrom(irls);
			}

			// fire event
			FireEvent_TransientDataChanged();
		}
		#endregion

		#region private methods
		/// <summary>
		/// Keeps transient data synced with current data
		/// </summary>
		private void SynchronizeData()
		{
			// Discards every preview change, including pattern type and dialog edits.
			_transientData.CopyFrom(_currentData);
		}

		/// <summary>
		/// Registers event listeners
		/// </summary>
		private void RegisterEventListeners()
		{
			_patternController.DataChanged += new System.EventHandler(this.OnDataChanged);
			_patternController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
			_patternController.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
			_btnConfigure.Click +=new System.EventHandler(OnConfigure_Click);
		}
		/// <summary>
		/// Unregisters event listeners
		/// </summary>
		private void UnregisterEventListeners()
		{
			_patternController.DataChanged -= new System.EventHandler(this.OnDataChanged);
			_patternController.TransientDataChanged -= new EventHandler(OnTransientDataChanged);
			_patternController.DataUnchanged -= new System.EventHandler(this.OnDataUnchanged);
			_btnConfigure.Click -= new System.EventHandler(OnConfigure_Click);
		}


		/// <summary>
		/// Fires event TransientDataChanged
		/// </summary>
		private void FireEvent_TransientDataChanged()
		{
			if (TransientDataChanged != null)
			{
				TransientDataChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// Fires event data changed
		/// </summary>
		private void FireEvent_DataChanged()
		{
			if (DataChanged != null)
			{
				DataChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// Fires event data unchanged
		/// </summary>
		private void FireEvent_DataUnchanged()
		{
			if (DataUnchanged != null)
			{
				DataUnchanged(this, new EventArgs());
			}
		}

		private void CheckData(JaggedLineData data)
		{
			if (data != null)
			{
				if (JaggedLineHelper.IsWavyLine(data.PatternType))
				{
					// Wavy patterns also store their wave shape in WavyLineData; this keeps it
					// matching the selected type, so the wave dialog edits the right shape.
					data.WavyLineData.WavePattern = JaggedLineHelper.JaggedEdgeTypeToWavePattern(data.PatternType);
				}
			}
		}


		/// <summary>
		/// Configures a wavy line
		/// </summary>
		private void ConfigureWavyLine()
		{
			using (FormJaggedEdgeWave dlg = new FormJaggedEdgeWave(this))
			{
				dlg.SetData(this._currentData.WavyLineData);
				// The dialog opens with the committed settings, not the preview ones.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					dlg.GetData(this._currentData.WavyLineData);
					// After OK, the preview is reset to the newly committed data so both copies
					// agree again.
					SynchronizeData();

					// fire event
					FireEvent_DataChanged();
				}
				// user canceled
				else
				{
					// Cancel discards the dialog's preview edits; TransientDataChanged tells
					// listeners to redraw the restored preview.
					SynchronizeData();

					// fire event
					FireEvent_TransientDataChanged();
				}
			}
		}
		
		/// <summary>
		/// Configures an irregular line
		/// </summary>
		private void ConfiureIrregularLine()
		{
			using (FormJaggedEdgeIrregularLine dlg = new FormJaggedEdgeIrregularLine(this))
			{
				dlg.SetData(this._currentData.IrregularLineData);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					dlg.GetData(this._currentData.IrregularLineData);
					SynchronizeData();

					// fire event
					FireEvent_DataChanged();
				}
				// user hit cancel
				else
				{
					SynchronizeData();

					// fire event
					FireEvent_TransientDataChanged();
				}
			}
		}
		#endregion

		#region event handlers
		/// <summary>
		/// Event handler OnDataUnchanged
		/// </summary>
		private void OnDataUnchanged(object sender, EventArgs e)
		{
			try
			{
				SynchronizeData();

				FireEvent_DataUnchanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}
		/// <summary>
		/// Event handler OnTransientDataChanged
		/// </summary>
		private void OnTransientDataChanged(object sender, EventArgs e)
		{
			try
			{
				JaggedEdgeType pattern = JaggedEdgeType.None;
				// Only the pattern type is copied from the button; the preview keeps the rest of
				// its settings.
				this._patternController.GetTransientData(out pattern);
				this._transientData.PatternType = pattern;
				CheckData(_transientData);

				FireEvent_TransientDataChanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}
		/// <summary>
		/// Handles data changed event from jagged line pattern controller
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void OnDataChanged(object sender, EventArgs e)
		{
			try
			{
				JaggedEdgeType pattern = JaggedEdgeType.None;
				// Choosing a pattern commits straight to _currentData without synchronising, so
				// the preview copy may still hold older dialog settings.
				this._patternController.GetData(out pattern);
				this._currentData.PatternType = pattern;
				CheckData(_currentData);

				FireEvent_DataChanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Handles the OnClick event for Configure button
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void OnConfigure_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog is chosen from the committed type, not the one being previewed on the
				// button.
				if (JaggedLineHelper.IsWavyLine(_currentData.PatternType))
				{
					ConfigureWavyLine();
				}
				else if (JaggedLineHelper.IsIrregularLine(_currentData.PatternType))
				{
					ConfiureIrregularLine();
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

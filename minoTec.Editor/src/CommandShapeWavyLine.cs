/*
 * Undoable command that sets the wavy-line effect on shapes and restores it on undo. Every target
 * receives the WavyLineSettings from one shared new bucket, while undo reads each shape's own
 * bucket from the old-settings map, either built by the single-shape SetData overload or supplied
 * by the caller. Both directions go through ShapeTraverse.ProcessShapes and end by reselecting the
 * shapes, so Init and SetData must come first.
 */
namespace minoTec.Editor
{
	using System.Collections.Generic;
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandShapeWavyLine : Command
	{
		public CommandShapeWavyLine(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandEffectsWavyLine_Name;
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

		public void SetData(IShape shape, ISettingBucket dataNew, ISettingBucket dataOld)
		{
			_shapes = new List<IShape>();
			_shapes.Add(shape);
			_dataNew = dataNew;

			_dataOldMap = new SettingBucketMap();
			_dataOldMap.Add(shape, dataOld);
		}

		public void SetData(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOldMap)
		{
			_shapes = shapes;
			_dataNew = dataNew;
			_dataOldMap = dataOldMap;
		}

		public override void Execute()
		{
			ShapeTraverse.ProcessShapes(_shapes, ChangeWavyLineSettingsForSimpleShape);

			_modifyController.SetSelectedShapes(_shapes, false);
		}

		public override void Unexecute()
		{
			ShapeTraverse.ProcessShapes(_shapes, RestoreWavyLineSettingsForSimpleShape);

			_modifyController.SetSelectedShapes(_shapes, false);
		}

		private void ChangeWavyLineSettingsForSimpleShape(IShape shape)
		{
			if (shape != null)
			{
				// The cast assumes the bucket holds WavyLineSettings under
				// DataSettingType.WavyLine; other data there throws InvalidCastException.
				WavyLineSettings wavyLineSettings = (WavyLineSettings)_dataNew.GetDataSettings((int)DataSettingType.WavyLine);
				// The values go through CopyFrom on the shape's existing WavyLineSettings, and
				// UpdateWavyLineResource follows so the shape's resource matches them.
				shape.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom(wavyLineSettings);
				shape.UpdateWavyLineResource();
			}
		}

		private void RestoreWavyLineSettingsForSimpleShape(IShape shape)
		{
			if (shape != null)
			{
				// Shapes missing from the map are skipped and keep whatever Execute wrote.
				ISettingBucket settingOld = _dataOldMap.GetSettingBucket(shape);
				if (settingOld != null)
				{
					WavyLineSettings wavyLineSettingsOld = (WavyLineSettings)settingOld.GetDataSettings((int)DataSettingType.WavyLine);
					shape.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom(wavyLineSettingsOld);
					shape.UpdateWavyLineResource();
				}
			}
		}

		private List<IShape> _shapes;
		private ISettingBucket _dataNew;
		private ISettingBucketMap _dataOldMap;
		private ShapeModifyController _modifyController;
	}
}

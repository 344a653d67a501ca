/*
 * Shape event argument that also carries a ShapeDataItem, so a handler gets both the shape and the
 * property change requested for it.
 */
namespace minoTec.Editor
{
	//general event argument for shape
	public class ModifyShapeEventArgs : ShapeEventArgs
	{
#region Attributes
		////////////////////////////////////////////////////////
		////Attributes
		private minoTec.Render.ShapeDataItem _data;
#endregion
		


#region Properties
		////////////////////////////////////////////////////////////
		////Properties

		public minoTec.Render.ShapeDataItem Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
#endregion
	}
}

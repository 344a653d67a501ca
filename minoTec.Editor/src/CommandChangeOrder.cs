/*
 * Undoable command that changes the stacking position of selected shapes within the active layer,
 * where a lower index is nearer the front. Init fixes the reorder option and the command name.
 * Execute computes a target index per shape and applies each one through the document. Unexecute
 * restores the indices the shapes collection holds in store order, and both refresh modifier
 * images and reselect the shapes.
 */
using System;
using System.Collections.Generic;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
	class CommandChangeOrder : Command
	{
		private ShapesCollection _shapes;
		private ShapeModifyController _modifyController;
		private ReorderShapeOption _option = ReorderShapeOption.NONE;

		public CommandChangeOrder(IPicDocument doc) : base(doc)
		{
			_name = "";
		} // end constructor CommandChangeOrder

		public void Init(ShapeModifyController modifyController, ReorderShapeOption option)
		{
			_modifyController = modifyController;
			_option = option;

			DetermineCommandName();
		} // end Init

		public override void Execute()
		{
			// calculate new index for each shape
			List<ShapeIndex> newIndex = DetermineNewIndex();
			if (newIndex == null)
				return;

			// update shape's index
			foreach (ShapeIndex item in newIndex)
			{
				_doc.SetShapeIndex(item.Shape, item.Index);
			} // end foreach

			CommandHelper.CheckUpdateImageForModifiers(_shapes);
			_modifyController.SetSelectedShapes(_shapes);
		} // end Execute

		public override void Unexecute()
		{
			// restore stored shape index
			foreach (ShapeIndex item in _shapes.GetShapesInStoreOrder())
			{
				_doc.SetShapeIndex(item.Shape, item.Index);
			} // end foreach

			CommandHelper.CheckUpdateImageForModifiers(_shapes);
			_modifyController.SetSelectedShapes(_shapes);
		} // end Unexecute

		public void SetData(ShapesCollection shapes)
		{
			_shapes = shapes;
		} // end SetData

		private List<ShapeIndex> DetermineNewIndex()
		{
			List<ShapeIndex> vShapeIndex = new List<ShapeIndex>();
			List<IShape> vShapes = _shapes.GetShapesListInStoreOrder();
			int activeLayerShapeCnt = _doc.ActiveLayerShapeCount;
			int nIndex, i;
			int nCount = (vShapes == null)? 0 : vShapes.Count;
			// With no shapes or an empty active layer, the list stays empty and Execute changes
			// nothing.
			if (nCount <= 0 || activeLayerShapeCnt <= 0)
				return vShapeIndex;

			switch (_option)
			{
				case ReorderShapeOption.BRING_FORWARD:
					nIndex = _doc.GetShapeIndex(vShapes[0]);
					// Moves only if the first shape in store order is not already at 0; for
					// example, indices 3 and 5 become 2 and 4.
					if (nIndex > 0)
					{
						// one step move up
						for (i = 0; i < nCount; i++)
						{
							nIndex = _doc.GetShapeIndex(vShapes[i]);
							vShapeIndex.Add(new ShapeIndex(nIndex - 1, vShapes[i]));
						}
					}
					break;
				case ReorderShapeOption.SEND_BACKWARD:
					nIndex = _doc.GetShapeIndex(vShapes[nCount - 1]);
					// Moves only if the last shape in store order is below the final index; with
					// 10 shapes, indices 3 and 5 become 4 and 6.
					if (nIndex < (activeLayerShapeCnt - 1))
					{
						// one level move down
						for (i = 0; i < nCount; i++)
						{
							nIndex = _doc.GetShapeIndex(vShapes[i]);
							vShapeIndex.Add(new ShapeIndex(nIndex + 1, vShapes[i]));
						}
					}
					break;
				case ReorderShapeOption.BRING_TO_FRONT:
					// the front of them
					for (i = 0; i < nCount; i++)
					{
						// Shapes take indices 0, 1, 2 and so on in store order.
						vShapeIndex.Add(new ShapeIndex(i, vShapes[i]));
					}
					break;
				case ReorderShapeOption.SEND_TO_BACK:
					// move the most backward of all
					int j = 0;
					for (i = nCount - 1; i >= 0; i--)
					{
						// Counts back from the last index: with 10 shapes in the layer and three
						// selected, they get 7, 8 and 9 in store order.
						vShapeIndex.Add(new ShapeIndex(activeLayerShapeCnt - j - 1, vShapes[i]));
						j++;
					}
					break;
			} // end switch

			return vShapeIndex;
		} // end DetermineNewIndex

		private void DetermineCommandName()
		{
			// An option not listed here, such as NONE, leaves the name empty.
			switch (_option)
			{
				case ReorderShapeOption.BRING_FORWARD:
					_name = Resources.CommandBringForward_Name;
					break;
				case ReorderShapeOption.BRING_TO_FRONT:
					_name = Resources.CommandBringToFront_Name;
					break;
				case ReorderShapeOption.SEND_BACKWARD:
					_name = Resources.CommandSendBackward_Name;
					break;
				case ReorderShapeOption.SEND_TO_BACK:
					_name = Resources.CommandSendToBack_Name;
					break;
			} // end switch
		} // end DetermineCommandName
	} // end class CommandChangeOrder
} // end namespace minoTec.Editor

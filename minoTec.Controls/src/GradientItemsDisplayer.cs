/*
 * A gallery source that draws gradient presets passed in by SetData: each cell is clipped to a
 * rounded rectangle, given a plaid background, filled with the preset's gradient brush and
 * outlined. With no data Count is 0 and every index is invalid; the Prefered* values are all zero.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls {
	public class GradientItemsDisplayer : IGalleryItemsDisplayer {
		#region Drawing fields

		private int _roundRectRadius = 4;
		private Color _crBorder = Color.LightGray;

		#endregion

		#region Fields

		List<GradientGalleryItem> _vItems;

		#endregion

		#region Properties

		public int Count {
			get {
				if (_vItems == null) {
					return 0;
				} else {
					return _vItems.Count;
				}
			}
		}

		public Size PreferedItemSize {
			get {
				return new Size(0, 0);
			}
		}

		public int PreferedColumnCount {
			get {
				return 0;
			}
		}

		public int PreferedRowCountInView {
			get {
				return 0;
			}
		}

		#endregion

		#region Public methods

		public void SetData(List<GradientGalleryItem> vItems) {
			// Keeps the caller's list itself; later changes to that list show up here.
			_vItems = vItems;
		}

		#endregion

		#region Public methods

		public void DrawItem(Graphics g, int index, Rectangle r) {
			using (GraphicsPath p = UtilDrawing.CreateRoundRectPath(r, _roundRectRadius)) {
				// The clip keeps the plaid inside the rounded corners; it is removed when this
				// block ends, before the gradient is drawn.
				using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, p, false)) {
					UtilDrawTiling.FillRectWithPlaid(g, r);
				}

				// The index is not checked here, so callers should test IsIndexValid first.
				GradientSettings settings = _vItems[index].Data;
				using (Brush gBrush = UtilBrush.CreateGradientBrush(r, settings)) {
					g.FillPath(gBrush, p);
				}

				UtilDrawing.DrawPath(g, p, _crBorder);
			}
		}

		public void DrawItem(Graphics g, int index, Rectangle r, bool highLighted) {
			if (highLighted) {
				Rectangle highLightRect = new Rectangle(r.X - 3, r.Y - 3, r.Width + 5, r.Height + 5);
				HighlightBoxDrawer.DrawHighlightRect(g, highLightRect);
			}
			DrawItem(g, index, r);
		}

		public bool IsIndexValid(int index) {
			int count = Count;
			if (count <= 0) {
				return false;
			}
			return (index >= 0) && (index < count);
		}

		public string GetItemName(int index) {
			string result = "";
			if (IsIndexValid(index)) {
				result = _vItems[index].Name;
			}
			return result;
		}

		#endregion
	}
}

/*
 * A gallery source of fixed glow presets: six colours, each at three thickness/blur pairs (5/7,
 * 8/10, 12/15), all with alpha 205 and a preview bitmap. A gallery control can lay items out with
 * the Prefered* sizes and draw them by index, and GetGlowSettingsByIndex hands back a separate
 * GlowSettings for the chosen index.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;

using minoTec.Utility;

namespace minoTec.Controls {
	public class GlowItemsDisplayer : IGalleryItemsDisplayer {
		#region Fields

		private const byte DefaultAlpha = 205;

		private List<GlowGalleryItem> _vItems;
		/// <summary>
		/// Six per row matches the six colours, so each row holds one thickness.
		/// </summary>
		private int _colsPerRow = 6;
		/// <summary>
		/// Cached once the constructor has added all 18 items; IsIndexValid checks against it.
		/// </summary>
		private int _count;

		#endregion

		#region Properties

		public int Count {
			get { return _count; }
		}

		public Size PreferedItemSize {
			get {
				int cx = 0;
				int cy = 0;
				// The constructor always adds items, so index 0 exists; the first bitmap sets the
				// size for every cell, and a null bitmap gives 0 by 0.
				Bitmap bmp = _vItems[0].Bitmap;
				if (bmp != null) {
					cx = bmp.Width;
					cy = bmp.Height;
				}

				return new Size(cx, cy);
			}
		}

		public int PreferedColumnCount {
			get { return _colsPerRow; }
		}

		public int PreferedRowCountInView {
			get {
				// Integer division: 18 / 6 gives 3 rows, one per thickness.
				return (_vItems.Count / _colsPerRow);
			}
		}

		#endregion

		#region Constructors

		public GlowItemsDisplayer() {
			_vItems = new List<GlowGalleryItem>();

			AddItem("", DefaultAlpha, 168, 224, 53, 5, 7, Properties.Resources.glow_green3);
			AddItem("", DefaultAlpha, 29, 199, 245, 5, 7, Properties.Resources.glow_cyan3);
			AddItem("", DefaultAlpha, 38, 125, 231, 5, 7, Properties.Resources.glow_blue3);
			AddItem("", DefaultAlpha, 126, 77, 186, 5, 7, Properties.Resources.glow_purple3);
			AddItem("", DefaultAlpha, 255, 144, 5, 5, 7, Properties.Resources.glow_orange3);
			AddItem("", DefaultAlpha, 235, 39, 35, 5, 7, Properties.Resources.glow_red3);

			AddItem("", DefaultAlpha, 168, 224, 53, 8, 10, Properties.Resources.glow_green6);
			AddItem("", DefaultAlpha, 29, 199, 245, 8, 10, Properties.Resources.glow_cyan6);
			AddItem("", DefaultAlpha, 38, 125, 231, 8, 10, Properties.Resources.glow_blue6);
			AddItem("", DefaultAlpha, 126, 77, 186, 8, 10, Properties.Resources.glow_purple6);
			AddItem("", DefaultAlpha, 255, 144, 5, 8, 10, Properties.Resources.glow_orange6);
			AddItem("", DefaultAlpha, 235, 39, 35, 8, 10, Properties.Resources.glow_red6);

			AddItem("", DefaultAlpha, 168, 224, 53, 12, 15, Properties.Resources.glow_green9);
			AddItem("", DefaultAlpha, 29, 199, 245, 12, 15, Properties.Resources.glow_cyan9);
			AddItem("", DefaultAlpha, 38, 125, 231, 12, 15, Properties.Resources.glow_blue9);
			AddItem("", DefaultAlpha, 126, 77, 186, 12, 15, Properties.Resources.glow_purple9);
			AddItem("", DefaultAlpha, 255, 144, 5, 12, 15, Properties.Resources.glow_orange9);
			AddItem("", DefaultAlpha, 235, 39, 35, 12, 15, Properties.Resources.glow_red9);

			_count = _vItems.Count;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Returns a new object filled by CopyFrom, so the caller can change it without touching
		/// the preset; null for an invalid index.
		/// </summary>
		public GlowSettings GetGlowSettingsByIndex(int index) {
			GlowSettings settings = null;
			if (IsIndexValid(index)) {
				settings = new GlowSettings();
				settings.CopyFrom(_vItems[index].Data);
			}
			return settings;
		}

		/// <summary>
		/// The index is not checked here; callers must pass a valid one.
		/// </summary>
		public void DrawItem(Graphics g, int index, Rectangle r) {
			GlowGalleryItem item = _vItems[index];

			if (item.Bitmap != null) {
				UtilDrawing.DrawImage(g, item.Bitmap, r);
			}
		}

		public void DrawItem(Graphics g, int index, Rectangle r, bool highLighted) {
			if (highLighted) {
				// Grows the box by 3 on the left and top but only 2 on the right and bottom; for r
				// = (10,10,20,20) it gives (7,7,25,25), right edge 32 against the item's 30.
				Rectangle highLightRect = new Rectangle(r.X - 3, r.Y - 3, r.Width + 5, r.Height + 5);
				HighlightBoxDrawer.DrawHighlightRect(g, highLightRect);
			}

			DrawItem(g, index, r);
		}

		public bool IsIndexValid(int index) {
			return (index >= 0) && (index < (_count));
		}

		public string GetItemName(int index) {
			string result = "";
			if (IsIndexValid(index)) {
				result = _vItems[index].Name;
			}
			return result;
		}

		#endregion

		#region Private methods

		private void AddItem(string name, byte colorA, byte colorR, byte colorG, byte colorB, int thickness, int blur, Bitmap bmp) {
			GlowGalleryItem item = new GlowGalleryItem(name, colorA, colorR, colorG, colorB, thickness, blur, bmp);

			_vItems.Add(item);
		}

		#endregion
	}
}

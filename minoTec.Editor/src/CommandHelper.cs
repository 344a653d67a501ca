using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor {
	/// <summary> Hilfsmethoden für Manipulations-Commands. </summary>
	class CommandHelper {
		/// <summary> Prüft ob Image-Modifizierer geändert wurden und das Bild aktualisiert werden muss. </summary>
		public static void CheckUpdateImageForModifiers(IEnumerable<IShape> shapes) {
			// Only shapes that modify an image region force a full image update; other shapes need
			// no redraw of the picture.
			if (ShapeHelper.ContainsImageRegionModifier(shapes))
				minoTec.Utility.SystemEnv.GetInstance().PicBox.UpdateImage();
		}
		/// <summary> Prüft ob Image-Modifizierer geändert wurden und das Bild aktualisiert werden muss. </summary>
		public static void CheckUpdateImageForModifier(IShape shape) {
			// This is the single-shape form of the check above.
			if (shape is IImageRegionModifier)
				minoTec.Utility.SystemEnv.GetInstance().PicBox.UpdateImage();
		}
	}
}

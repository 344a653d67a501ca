/*
 * Reports whether the Space key is down, for the editor's zoom-fill and drag-fill actions.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    // class EditorKeyboard
    public class EditorKeyboard
    {
        #region static Properites

        public static bool IsZoomFillContentKeyPressed
        {
            get { return UtilKeyboard.IsKeyDown(Keys.Space); }
        }

        /// <summary>
        /// Reads the same key as IsZoomFillContentKeyPressed, so both properties report the same
        /// state.
        /// </summary>
        public static bool IsDragFillContentKeyPressed
        {
            get { return UtilKeyboard.IsKeyDown(Keys.Space); }
        }

        #endregion static Properites

    }  // the end of class EditorKeyboard
}

/*
 * Pairs a menu action kind with the LineSpacing values it applies, and is stored in each line
 * spacing menu item's Tag for the controller to read on hover and click. Each constructor creates
 * its own LineSpacing, so no two items share one.
 */
using minoTec.Interface;
using System;

namespace minoTec.Controls
{
    class LineSpacingMenuItemAction
    {
        public LineSpacing Data { get; set; }

        public LineSpacingMenuItemActionType Action { get; set; }

        public LineSpacingMenuItemAction()
        {
            this.Action = LineSpacingMenuItemActionType.SetLineSpacingFactor;
            this.Data = new LineSpacing();
        }

        public LineSpacingMenuItemAction(double spacingFactor, bool useStandardLineSpacing = false)
        {
            this.Action = LineSpacingMenuItemActionType.SetLineSpacingFactor;
            this.Data = new LineSpacing();
            this.Data.LineSpacingFactor = spacingFactor;
            this.Data.UseStandardLineSpacing = useStandardLineSpacing;
        }

        /// <summary>
        /// The factor and flag are stored even for actions whose handlers only read Action.
        /// </summary>
        public LineSpacingMenuItemAction(LineSpacingMenuItemActionType action, double spacingFactor, bool useStandardLineSpacing = false)
        {
            this.Action = action;
            this.Data = new LineSpacing();
            this.Data.LineSpacingFactor = spacingFactor;
            this.Data.UseStandardLineSpacing = useStandardLineSpacing;
        }
    }
}

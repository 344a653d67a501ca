/*
 * Enumerates image-edit view operations, including separator and group entries. Unknown is -1, so
 * default(ImageEditViewOperation) is Finish (0), not Unknown.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    enum ImageEditViewOperation
    {
        Unknown = -1,
        Finish = 0,
        Cancel = 1,
        Properties = 2,
        SaveDefault = 3,
        AddAsCustomItem = 4,
        AddAsWatermark,
        EditFillWithCurImage,
        EditSaveAsPicture,
        Measure,

        /// <summary>
        /// SeparatorTool = 9, SeparatorEditor = 17 and SeparatorEditor2 = 45 each equal the number
        /// of members ahead of them, so no values repeat; a member inserted before one of them
        /// would share its number (added after Measure, it would also be 9).
        /// </summary>
        SeparatorTool = 9,
        EditLockShapes,
        EditLock,
        EditLockAll,

        EditUnlock,
        EditXFlip,
        EditYFlip,
        EditXYFlip,

        SeparatorEditor = 17,

        Align,

        AlignLeft,
        AlignCenter,
        AlignRight,

        AlignTop,
        AlignMiddle,
        AlignBottom,

        Size,
        SizeSameWidth,
        SizeSameHeight,
        SizeSameAll,

        Center,
        CenterHorizontal,
        CenterVertical,

        Spacing,
        SpacingEqualHorizontalSpace,
        SpacingEqualVerticalSpace,
        SpacingNoHorizontalSpace,
        SpacingNoVerticalSpace,

        Order,
        OrderForward,
        OrderBackward,
        OrderBringToFront,
        OrderSendToBack,

        Grouping,
        Group,
        Ungroup,

        SeparatorEditor2 = 45,

        View,
        ViewGrid,
        ViewGuides,
        ViewShapes,
        ViewImage
    }
}

namespace minoTec.Controls
{
    /// <summary>
    /// LineSpacingMenuItem的响应方法类型
    /// </summary>
    internal enum LineSpacingMenuItemActionType
    {
        /// <summary>
        /// 设置行距倍数
        /// </summary>
        SetLineSpacingFactor,
        /// <summary>
        /// 打开行距对话框
        /// </summary>
        MoreOptions,
        /// <summary>
        /// 在段前添加行距
        /// </summary>
        AddBeforeParagraphSpacing,
        /// <summary>
        /// 在段前减少行距
        /// </summary>
        RemoveBeforeParagraphSpacing,
        /// <summary>
        /// 在段后添加行距
        /// </summary>
        AddAfterParagraphSpacing,
        /// <summary>
        /// 在段后减少行距
        /// </summary>
        RemoveAfterParagraphSpacing,
    }
}

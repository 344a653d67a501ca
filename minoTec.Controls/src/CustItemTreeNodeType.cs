namespace minoTec.Controls
{
    /// <summary>
    /// 自选项树节点类型。
    /// </summary>
    public enum CustItemTreeNodeType
    {
        /// <summary>
        /// 未知类型。
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// 形状分类类型。
        /// </summary>
        Categories = 0,
        /// <summary>
        /// 形状大类类型。
        /// </summary>
        Category = 1,
        /// <summary>
        /// 按钮类型。
        /// </summary>
        Item = 2,
    }
}

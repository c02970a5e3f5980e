namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 枚举:属性信息类型
    /// </summary>
    public enum PropertyInfoType
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        DisplayName,
        /// <summary>
        /// 说明
        /// </summary>
        Description,
        /// <summary>
        /// 类别
        /// </summary>
        Category
    }
}

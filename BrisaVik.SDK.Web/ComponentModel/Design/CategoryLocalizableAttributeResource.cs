namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 类别特性的本地化资源类：<see cref="BrisaVik.SDK.Web.ComponentModel.Design.SRCategoryAttribute"/> 以此类型创建 ResourceManager，
    /// 从同名的 CategoryLocalizableAttributeResource.resx 读取类别名称。
    /// </summary>
    internal class CategoryLocalizableAttributeResource
    {
    }
}

/*
 * Extension methods that add designer action property items to a collection, either for one name
 * or for each name in an array. Each name is looked up with GetPropertyInfo on the action list,
 * and the result is added.
 */
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 提供设计器操作列表的扩展方法。
    /// </summary>
    public static class Expand
    {
        /// <summary>
        /// 添加属性
        /// </summary>
        /// <param name="d">设计器操作列表。</param>
        /// <param name="collection">要添加到的操作项集合。</param>
        /// <param name="propertyName">属性名称。</param>
        public static void CreateDesignerActionPropertyItem(this DesignerActionList d, DesignerActionItemCollection collection, string propertyName)
        {
            collection.Add(d.GetPropertyInfo(propertyName));
        }
        /// <summary>
        /// 添加属性
        /// </summary>
        /// <param name="d">设计器操作列表。</param>
        /// <param name="collection">要添加到的操作项集合。</param>
        /// <param name="propertyName">属性名称数组。</param>
        public static void CreateDesignerActionPropertyItem(this DesignerActionList d, DesignerActionItemCollection collection, string[] propertyName)
        {
            // Names are handled in array order, and a name that appears twice is looked up and
            // added once for each occurrence.
            foreach (var name in propertyName)
            {
                collection.Add(d.GetPropertyInfo(name));
            }
        }
    }
}

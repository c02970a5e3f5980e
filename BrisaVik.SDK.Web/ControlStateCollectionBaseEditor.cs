using System;
using System.ComponentModel.Design;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 表示可用于设计时编辑 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 集合的编辑器类型。
    /// </summary>
    public class ControlStateCollectionBaseEditor : CollectionEditor
    {
        /// <summary>
        /// 初始化 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBaseEditor"/> 类的新实例。
        /// </summary>
        /// <param name="type">编辑器的元素类型。</param>
        public ControlStateCollectionBaseEditor(Type type)
            : base(type)
        { }

        /// <summary>
        /// 确定是否可以选择集合中的多个实例。
        /// </summary>
        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        /// <summary>
        /// 获取此集合中包含的项的数据类型。
        /// </summary>
        /// <returns><see cref="BrisaVik.SDK.Web.ControlStateItemBase"/>类型。</returns>
        protected override Type CreateCollectionItemType()
        {
            return typeof(ControlStateItemBase);
        }
    }
}

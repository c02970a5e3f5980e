using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 表示可用于设计时编辑 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 集合的编辑器类型。此类不可被继承。
    /// </summary>
    public sealed class UrlQueryCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// 初始化 <see cref="BrisaVik.SDK.Web.UrlQueryCollectionEditor"/> 类的新实例。
        /// </summary>
        /// <param name="type">编辑器的元素类型。</param>
        public UrlQueryCollectionEditor(Type type)
            : base(type)
        { }
        /// <summary>
        /// 确定是否可以选择 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/>集合中的多个实例。
        /// </summary>
        /// <returns>仅当可以选择多个实例时，为true；否则为 false。</returns>
        protected override bool CanSelectMultipleInstances()
        {
            // Only one item can be selected at a time, so the property grid edits a single
            // UrlQueryItem.
            return false;
        }

        /// <summary>
        /// 返回是否可以删除实例。
        /// </summary>
        /// <param name="value">要确定是否可以将其删除的实例。</param>
        /// <returns>如果可以删除集合中的给定实例，则为 true；否则为 false。</returns>
        protected override bool CanRemoveInstance(object value)
        {
            // Any item may be removed, including the last one, which leaves an empty collection.
            return true;
        }
        /// <summary>
        /// 获取此集合中包含的项的数据类型。
        /// </summary>
        /// <returns><see cref="BrisaVik.SDK.Web.UrlQueryItem"/>类型。</returns>
        protected override Type CreateCollectionItemType()
        {
            // The Add button creates UrlQueryItem instances.
            return typeof(UrlQueryItem);
        }

        /// <summary>
        /// 创建指定的集合项类型的新实例。
        /// </summary>
        /// <param name="type">要创建的项的类型。 </param>
        /// <returns>一个新的 <see cref="BrisaVik.SDK.Web.UrlQueryItem"/>。</returns>
        protected override object CreateInstance(Type type)
        {
            // The cast throws InvalidCastException if type does not produce a UrlQueryItem.
            return (UrlQueryItem)base.CreateInstance(type);
        }
        /// <summary>
        /// 获取编辑器的编辑样式。
        /// </summary>
        /// <param name="context">此上下文。</param>
        /// <returns>如果 <paramref name="context"/> 不是 null，则为 <see cref="System.Drawing.Design.UITypeEditorEditStyle.Modal"/>；否则为从 <see cref="System.Drawing.Design.UITypeEditor"/> 提供的编辑样式。</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // With no context, the base editor's style is used.
            return context != null ? UITypeEditorEditStyle.Modal : base.GetEditStyle(context);
        }
    }
}

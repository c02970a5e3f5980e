/*
 * Holds one query parameter: a name, a value and a flag for URL-encoding the value, each readable
 * and writable as a bindable property. ToString gives the name, or "Item" when the name is null or
 * empty.
 */
using System.ComponentModel;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 描述网址URL中的一个查询参数项。此类不可被继承。
    /// </summary>
    public sealed class UrlQueryItem
    {
        private string name;
        private string value_;
        /// <summary>
        /// Only stored here; it is false until set.
        /// </summary>
        private bool isUrlEncode;

        /// <summary>
        /// 返回表示当前项的字符串。
        /// </summary>
        /// <returns>参数名称；名称为空时返回“Item”。</returns>
        public override string ToString()
        {
            // An item without a name still shows a label.
            return string.IsNullOrEmpty(name) ? "Item" : name;
        }

        /// <summary>
        /// 获取或设置参数名称。
        /// </summary>
        [Bindable(true)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 获取或设置参数值。
        /// </summary>
        [Bindable(true)]
        public string Value
        {
            get { return value_; }
            set { value_ = value; }
        }

        /// <summary>
        /// 获取或设置一个值，指示参数值是否进行URL编码。
        /// </summary>
        [Bindable(true)]
        public bool IsUrlEncode
        {
            get { return isUrlEncode; }
            set { isUrlEncode = value; }
        }
    }
}

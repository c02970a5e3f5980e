using System.Collections.Generic;
using System.Resources;
using BrisaVik.SDK.Web;

namespace BrisaVik.SDK.Web.Controls.Collections
{
    /// <summary>
    /// 圖片元素集合
    /// </summary>
    public class ImageViewCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// 圖片元素集合
        /// </summary>
        public ImageViewCollection()
        {

        }

        /// <summary>
        /// 根據索引指定圖片元素
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ImageView Item(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..Count-1, and
            // InvalidCastException if the stored item is not an ImageView.
            return (ImageView)this.List[index];
        }

        /// <summary>
        /// 根據 ID 名稱(Name)指定圖片元素
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ImageView Item(string name)
        {
            foreach (ImageView o in this.List)
            {
                // This is a linear scan where the first match wins, so with duplicate names the
                // later elements are never returned.
                if (o.Name == name)
                    return o;
            }
            // Returns null when nothing matches, including on an empty collection.
            return null;
        }
    }
}

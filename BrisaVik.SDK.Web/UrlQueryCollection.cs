using System;
using System.Collections;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 描述字符串集合。此类不可被继承。
    /// </summary>
    public sealed class UrlQueryCollection : CollectionBase
    {
        /// <summary>
        /// 获取指定网址URL集合中的子项。
        /// </summary>
        /// <param name="index">网址URL集合的索引。</param>
        /// <returns>网址URL集合的子项。</returns>
        public UrlQueryItem this[int index]
        {
            // Casts whatever is stored; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            get { return (UrlQueryItem)List[index]; }
        }

        /// <summary>
        /// 将某个项添加到 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 的结尾处。
        /// </summary>
        /// <param name="value">添加到<see cref="BrisaVik.SDK.Web.UrlQueryCollection"/>的值。</param>
        /// <returns>添加值的索引。</returns>
        public int Add(UrlQueryItem value)
        {
            // Returns the index at the end where the item landed. CollectionBase rejects null with
            // ArgumentNullException.
            return List.Add(value);
        }

        /// <summary>
        /// 返回某个项在 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 中的索引（从零开始）。
        /// </summary>
        /// <param name="value"><see cref="BrisaVik.SDK.Web.UrlQueryItem"/> 要定位的对象。</param>
        /// <returns>某个项在 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 中的索引（从零开始）。</returns>
        public int IndexOf(UrlQueryItem value)
        {
            // UrlQueryItem does not override Equals, so IndexOf, Contains and Remove match by
            // reference. A different instance with the same Name and Value is not found.
            return List.IndexOf(value);
        }

        /// <summary>
        /// 将某个项插入 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 的指定索引处。
        /// </summary>
        /// <param name="index">应将 <paramref name="value"/> 插入的位置的从零开始的索引。</param>
        /// <param name="value">要插入<see cref="BrisaVik.SDK.Web.UrlQueryCollection"/>的值。</param>
        public void Insert(int index, UrlQueryItem value)
        {
            // index may equal Count to append; a larger index throws ArgumentOutOfRangeException.
            List.Insert(index, value);
        }

        /// <summary>
        /// 从<see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 中移除特定值的第一个匹配项。
        /// </summary>
        /// <param name="value">要从<see cref="BrisaVik.SDK.Web.UrlQueryCollection"/>移除的值。</param>
        public void Remove(UrlQueryItem value)
        {
            List.Remove(value);
        }
        /// <summary>
        /// 确定某个项是否在 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 中。
        /// </summary>
        /// <param name="value">要在<see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 中查找的值。</param>
        /// <returns>如果在 <see cref="BrisaVik.SDK.Web.UrlQueryCollection"/> 中找到<see cref="BrisaVik.SDK.Web.UrlQueryItem"/>，则为 true；否则为 false。</returns>
        public bool Contains(UrlQueryItem value)
        {
            return List.Contains(value);
        }
    }
}

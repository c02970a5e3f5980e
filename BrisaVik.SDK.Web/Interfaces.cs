using System.Collections.Generic;
using System.Web.UI;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 接口:提供需要异步回发的子控件 ID 列表。
    /// </summary>
    public interface IAsyncIDsExtender
    {
        /// <summary>
        /// 需要注册为异步回发的控件 ID。
        /// </summary>
        List<string> IDs { get; }
    }

    /// <summary>
    /// 接口:可按路径加载用户控件(.ascx)的容器。
    /// </summary>
    public interface IUpdateAscx
    {
        /// <summary>
        /// 加载指定路径的用户控件。
        /// </summary>
        Control UpdateAscx(string ascx);

        /// <summary>
        /// 重新加载当前缓存的用户控件。
        /// </summary>
        Control UpdateAscx();
    }

    /// <summary>
    /// 接口:用户控件自身的文件名称。
    /// </summary>
    public interface IAscxFileName
    {
        /// <summary>
        /// 用户控件的文件名称。
        /// </summary>
        string AscxFileName { get; }
    }

    /// <summary>
    /// 接口:点击时自动加载的用户控件。
    /// </summary>
    public interface IAutomaticLoadControl
    {
        /// <summary>
        /// 用户控件(.ascx)的路径。
        /// </summary>
        string Ascx { get; }
    }

    /// <summary>
    /// 接口:是否选中。
    /// </summary>
    public interface IIsSelected
    {
        /// <summary>
        /// 是否选中。
        /// </summary>
        bool IsSelected { get; }
    }

    /// <summary>
    /// 接口:是否展开。
    /// </summary>
    public interface IIsExpanded
    {
        /// <summary>
        /// 是否展开。
        /// </summary>
        bool IsExpanded { get; }
    }

    /// <summary>
    /// 接口:客户端数据预览的主键。
    /// </summary>
    public interface IClientDataPreviewPrimary
    {
        /// <summary>
        /// 主键名称。
        /// </summary>
        string DataPreviewPrimaryKeyName { get; }

        /// <summary>
        /// 主键值。
        /// </summary>
        string DataPreviewPrimaryKeyValue { get; }
    }

    /// <summary>
    /// 枚举:缓存会话方式。
    /// </summary>
    public enum CacheConversationMode
    {
        /// <summary>
        /// 应用程序状态。
        /// </summary>
        Application,
        /// <summary>
        /// 缓存。
        /// </summary>
        Cache,
        /// <summary>
        /// Cookie。
        /// </summary>
        Cookie,
        /// <summary>
        /// 会话状态。
        /// </summary>
        Session
    }

    /// <summary>
    /// 枚举:链接目标窗口，写入链接的 target。
    /// </summary>
    public enum TargetMode
    {
        /// <summary>
        /// 新窗口。
        /// </summary>
        _blank,
        /// <summary>
        /// 当前框架。
        /// </summary>
        _self,
        /// <summary>
        /// 父框架。
        /// </summary>
        _parent,
        /// <summary>
        /// 整个窗口。
        /// </summary>
        _top
    }
}

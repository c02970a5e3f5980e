/*
 * A collection element whose state lives in a StateBag that is created on first use. Loading,
 * saving and tracking are all passed to that bag. TrackViewState records the tracking flag, so a
 * bag created later starts tracking too. SetDirty marks the whole bag, which makes its next save
 * include every entry rather than only the changed ones.
 */
using System.Security;
using System.Web.UI;
using System.Web;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 表示 <see cref="BrisaVik.SDK.Web.ControlStateItemBase"/> 类型的对象的集合的元素。
    /// </summary>
    public class ControlStateItemBase : IStateManager
    {
        /// <summary>
        /// SetDirty uses this field directly, so the bag must already exist; a call to ViewState,
        /// LoadViewState, SaveViewState or TrackViewState creates it.
        /// </summary>
        StateBag _viewState;
        bool _isTrackingViewState;

        /// <summary>
        /// 获取布尔值，指示集合元素是否正在跟踪视图状态。
        /// </summary>
        public virtual bool IsTrackingViewState
        {
            get { return _isTrackingViewState; }
        }
        internal virtual void SetDirty() { _viewState.SetDirty(true); }
        internal virtual void SetDirty(bool dirty) { _viewState.SetDirty(dirty); }

        /// <summary>
        /// 获取一个视图状态对象。
        /// </summary>
        protected virtual StateBag ViewState
        {
            get
            {
                if (_viewState == null)
                {
                    // Passing false to StateBag makes its keys case-sensitive.
                    _viewState = new StateBag(false);
                    if (_isTrackingViewState)
                    {
                        ((IStateManager)_viewState).TrackViewState();
                    }
                }
                return _viewState;
            }
        }
        /// <summary>
        /// 加载 <see cref="BrisaVik.SDK.Web.ControlStateItemBase"/> 服务器控件在以前请求中先前保存的视图状态。
        /// </summary>
        /// <param name="state">包含保存状态的对象。</param>
        public virtual void LoadViewState(object state)
        {
            ((IStateManager)ViewState).LoadViewState(state);
        }
        /// <summary>
        /// 将 <see cref="BrisaVik.SDK.Web.ControlStateItemBase"/> 集合所跟踪的任何状态保存到视图状态以供稍后检索。
        /// </summary>
        /// <returns>表示上次跟踪的视图状态的对象。</returns>
        public virtual object SaveViewState()
        {
            return ((IStateManager)ViewState).SaveViewState();
        }
        /// <summary>
        /// 跟踪集合元素的视图状态更改。
        /// </summary>
        public virtual void TrackViewState()
        {
            // Set before the ViewState getter runs, so a bag created by that call already tracks
            // changes.
            _isTrackingViewState = true;
            ((IStateManager)ViewState).TrackViewState();
        }
    }
}

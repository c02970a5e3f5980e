using System.Collections;
using System.Web.UI;
using System.Drawing.Design;
using System.ComponentModel;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 表示 System.Web.UI.IStateManager 或 System.Web.UI. IStateManager 的<see cref="BrisaVik.SDK.Web.ControlStateItemBase"/>派生类的集合。
    /// </summary>
    [Editor(typeof(ControlStateCollectionBaseEditor), typeof(UITypeEditor))]
    public abstract class ControlStateCollectionBase : CollectionBase, IStateManager
    {
        /// <summary>
        /// _isTrackingViewState is set by TrackViewState and never cleared. _saveAll switches
        /// SaveViewState from a per-index delta to a full snapshot once indexes may have shifted.
        /// </summary>
        private bool _isTrackingViewState;
        private bool _saveAll;

        /// <summary>
        /// 获取或设置指定 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 索引处的元素。
        /// </summary>
        /// <param name="index">要获取或设置的元素的从零开始的索引。 </param>
        /// <returns>返回<see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/>类型的派生类在 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 中该索引指示的元素。</returns>
        public virtual ControlStateItemBase this[int index]
        {
            get { return ((ControlStateItemBase)List[index]); }
            set
            {
                List[index] = value;
                if (_isTrackingViewState)
                {
                    // Like Insert: the new item is tracked, and a full snapshot is saved so the
                    // replaced item does not come back.
                    ((IStateManager)value).TrackViewState();
                    _saveAll = true;
                }
            }
        }


        /// <summary>
        /// 将某个对象添加到 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 的结尾处。
        /// </summary>
        /// <param name="item">要添加到 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 的值。</param>
        /// <returns>添加值的索引。</returns>
        public virtual int Add(ControlStateItemBase item)
        {
            // Appending keeps existing indexes valid, so Add does not set _saveAll.
            List.Add(item);
            if (_isTrackingViewState)
            {
                ((IStateManager)item).TrackViewState();
                // SetDirty uses the item's state bag directly, and TrackViewState creates that bag
                // through ViewState, so tracking must come before SetDirty. Marking the item dirty
                // puts its whole state into the next delta.
                item.SetDirty();
            }
            // The new item is always last, so its index is Count - 1.
            return List.Count - 1;
        }
        /// <summary>
        /// 返回某元素在 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 中的索引（从零开始）。
        /// </summary>
        /// <param name="item">
        /// <see cref="BrisaVik.SDK.Web.ControlStateItemBase"/> 要定位的对象。
        /// </param>
        /// <returns>如果找到项，则为其从零开始的索引；否则为“-1”。</returns>
        public virtual int IndexOf(ControlStateItemBase item)
        {
            return List.IndexOf(item);
        }

        /// <summary>
        /// 将某个元素插入 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 的指定索引处。
        /// </summary>
        /// <param name="index">应将 item 插入的位置的从零开始的索引。</param>
        /// <param name="item">要插入 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 的值。对象不能为 null。</param>
        public virtual void Insert(int index, ControlStateItemBase item)
        {
            List.Insert(index, item);
            if (_isTrackingViewState)
            {
                ((IStateManager)item).TrackViewState();
                // Inserting shifts the indexes of later items, so a delta keyed by index would
                // point at the wrong items; a full snapshot is saved instead.
                _saveAll = true;
            }
        }


        /// <summary>
        /// 从集合中的列表中移除所有对象。
        /// </summary>
        public virtual void Clear()
        {
            List.Clear();
            if (_isTrackingViewState)
            {
                // Clearing invalidates every saved index, so the next save is a full snapshot.
                _saveAll = true;
            }
        }
        /// <summary>
        /// 从 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 中移除特定对象的第一个匹配项。
        /// </summary>
        /// <param name="item">要从 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 移除的值。</param>
        public virtual void Remove(ControlStateItemBase item)
        {
            List.Remove(item);
            if (_isTrackingViewState)
            {
                // Removing shifts later indexes, so the next save is a full snapshot.
                _saveAll = true;
            }
        }

        /// <summary>
        /// 移除 <see cref="BrisaVik.SDK.Web.ControlStateCollectionBase"/> 的指定索引处的元素。
        /// </summary>
        /// <param name="index">要移除的元素的从零开始的索引。</param>
        public virtual void RemoveAt(int index)
        {
            List.RemoveAt(index);
            if (_isTrackingViewState)
            {
                // Same as Remove: later indexes shift, so the next save is a full snapshot.
                _saveAll = true;
            }
        }

        /// <summary>
        /// 获取布尔值，指示集合是否正在跟踪视图状态。
        /// </summary>
        public virtual bool IsTrackingViewState
        {
            get { return _isTrackingViewState; }
        }


        /// <summary>
        /// 加载 System.Web.UI.Control 服务器控件在以前请求中先前保存的视图状态。
        /// </summary>
        /// <param name="state">包含保存状态的对象。</param>
        public virtual void LoadViewState(object state)
        {
            // Null means nothing was saved, and the collection is left unchanged.
            if (state == null)
            {
                return;
            }
            else if (state is System.Web.UI.Pair)
            {
                System.Web.UI.Pair pair = (System.Web.UI.Pair)state;
                // Delta form: First holds item indexes and Second holds their states, in matching
                // positions.
                System.Collections.ArrayList indexes = (System.Collections.ArrayList)pair.First;
                System.Collections.ArrayList values = (System.Collections.ArrayList)pair.Second;
                for (int i = 0; i < indexes.Count; i++)
                {
                    int index = (int)indexes[i];
                    // Saved indexes are ascending. Appending puts an item at its saved position
                    // only if every lower index already exists.
                    if (index < this.Count)
                    {
                        ((IStateManager)((ControlStateItemBase)List[index])).LoadViewState(values[i]);
                    }
                    else
                    {
                        // Restored items are always plain ControlStateItemBase, whatever type was
                        // saved.
                        ControlStateItemBase item = new ControlStateItemBase();
                        Add(item);
                        ((IStateManager)item).LoadViewState(values[i]);
                    }
                }
            }
            else
            {
                // Array form is a full snapshot. It replaces what the collection already holds,
                // such as items rebuilt from markup. The next save is again a full snapshot.
                _saveAll = true;
                List.Clear();
                object[] savedState = (object[])state;
                int savedStateLength = savedState.Length;
                for (int i = 0; i < savedStateLength; i++)
                {
                    ControlStateItemBase item = new ControlStateItemBase();
                    // Add also starts tracking the item if this collection is already tracking.
                    Add(item);
                    ((IStateManager)item).LoadViewState(savedState[i]);
                }
            }
        }
        /// <summary>
        /// 将UI.IStateManager 集合所跟踪的任何状态保存到视图状态以供稍后检索。
        /// </summary>
        /// <returns>返回表示 UI.IStateManager 集合上次跟踪的状态的对象。</returns>
        public virtual object SaveViewState()
        {
            // Every item is marked dirty so its StateBag saves all entries rather than only
            // changes. An empty collection saves an empty array, so loading it empties the
            // collection too.
            if (_saveAll)
            {
                object[] state = new object[this.Count];
                for (int i = 0; i < this.Count; i++)
                {
                    ControlStateItemBase item = (ControlStateItemBase)List[i];
                    // SetDirty needs the item's state bag to exist; tracking creates it.
                    item.SetDirty();
                    state[i] = ((IStateManager)item).SaveViewState();
                }
                return state;
            }
            else
            {
                // Only items that returned state are recorded. For example, with three items where
                // only the item at index 2 changed, the result is Pair([2], [state]).
                System.Collections.ArrayList indexes = new System.Collections.ArrayList();
                System.Collections.ArrayList values = new System.Collections.ArrayList();
                for (int i = 0; i < this.Count; i++)
                {
                    ControlStateItemBase item = (ControlStateItemBase)List[i];
                    object itemState = ((IStateManager)item).SaveViewState();
                    if (itemState != null)
                    {
                        values.Add(itemState);
                        indexes.Add(i);
                    }
                }
                if (indexes.Count > 0)
                {
                    return new System.Web.UI.Pair(indexes, values);
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// 跟踪集合的视图状态变化。
        /// </summary>
        public virtual void TrackViewState()
        {
            // The flag is set before the loop; items added later are tracked by Add and Insert.
            _isTrackingViewState = true;
            for (int i = 0; i < this.Count; i++)
            {
                ControlStateItemBase item = (ControlStateItemBase)List[i];
                ((IStateManager)item).TrackViewState();
            }
        }
    }
}

/*
 * Holds HeadItem objects and saves their view state in one of two forms. While the list only
 * changes by items being edited or appended, SaveViewState returns a Pair of changed indexes with
 * their item states, or null if none changed. After an insert, removal, clear or replacement
 * during tracking, it returns an array holding every item's state. LoadViewState reads either
 * form. Edits count toward saving only after TrackViewState has been called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Security.Permissions;
using System.Collections.Generic;

using BrisaVik.SDK.Web.Controls;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	/// <summary>
	/// 集合
	/// </summary>
	[Editor(typeof(HeadItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
	public class HeadItemCollection : System.Collections.CollectionBase, IStateManager
	{
		/// <summary>
		/// Set only by TrackViewState; until then every mutator changes the list without marking
		/// anything for saving.
		/// </summary>
		bool _isTrackingViewState = false;
		/// <summary>
		/// Only ever set to true in this class, so after one structural change every later save
		/// writes the full array.
		/// </summary>
		bool _saveAll = false;

		/// <summary>
		/// 视图状态
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		/// <summary>
		/// 加载视图状态
		/// </summary>
		void IStateManager.LoadViewState(object state)
		{
			if (state == null)
				return;

			if (state is Pair)
			{
				Pair viewState = (Pair)state;
				// Indexes and states are paired by position, in the order SaveViewState built
				// them.
				ArrayList itemIndexList = (ArrayList)viewState.First;
				ArrayList itemsList = (ArrayList)viewState.Second;

				for (int i = 0; i < itemIndexList.Count; i++)
				{
					int index = (int)itemIndexList[i];
					// An index at or past Count gets a new HeadItem appended at the end, which
					// lines up when the saved items were appended in order.
					if (index < this.Count)
						((IStateManager)this[index]).LoadViewState(itemsList[i]);
					else
					{
						HeadItem item = new HeadItem();
						this.Add(item);
						((IStateManager)item).LoadViewState(itemsList[i]);
					}
				}

			}
			else
			{
				// Set so the next save again writes every item, keeping the full form. The saved
				// items replace those the collection holds, such as items rebuilt from markup.
				_saveAll = true;
				List.Clear();
				// One state per item, in list order.
				object[] items = (object[])state;
				for (int i = 0, n = items.Length; i < n; i++)
				{
					HeadItem item = new HeadItem();
					this.Add(item);
					((IStateManager)item).LoadViewState(items[i]);
				}
			}
		}

		/// <summary>
		/// 保存视图状态
		/// </summary>
		object IStateManager.SaveViewState()
		{
			if (_saveAll)
			{
				object[] states = new object[this.Count];
				for (int i = 0; i < this.Count; i++)
				{
					HeadItem item = (HeadItem)List[i];
					// Each item is marked dirty first, since this form rebuilds every item from
					// its own slot.
					item.SetDirty();
					states[i] = ((IStateManager)item).SaveViewState();
				}

				// An empty collection saves an empty array, so LoadViewState empties it too.
				return states;
			}
			else
			{
				ArrayList itemIndexList = new ArrayList();
				ArrayList itemsStateList = new ArrayList();
				for (int i = 0; i < this.Count; i++)
				{
					HeadItem item = (HeadItem)List[i];
					object viewState = ((IStateManager)item).SaveViewState();
					// A null state means the item is unchanged, so it is left out. For example,
					// three items where only the third changed give Pair([2], [state]).
					if (viewState != null)
					{
						itemsStateList.Add(viewState);
						itemIndexList.Add(i);
					}
				}
				// Null tells the caller there is nothing to save.
				if (itemIndexList.Count > 0)
					return new Pair(itemIndexList, itemsStateList);
				else
					return null;
			}
		}

		/// <summary>
		/// 跟踪视图状态
		/// </summary>
		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;

			// Items present now start tracking here; items added later are tracked by Add, Insert
			// or the indexer.
			for (int i = 0; i < this.Count; i++)
			{
				HeadItem item = (HeadItem)List[i];
				((IStateManager)item).TrackViewState();
			}
		}



		// get Items
		/// <summary>
		/// 索引
		/// </summary>
		public HeadItem this[int index]
		{
			get { return (HeadItem)List[index]; }
			set
			{
				List[index] = value;
				// Replacing an item changes which object sits at the index, so the full array form
				// is chosen.
				if (_isTrackingViewState)
				{
					((IStateManager)value).TrackViewState();
					_saveAll = true;
				}
			}
		}

		/// <summary>
		/// 增加
		/// </summary>
		public int Add(HeadItem item)
		{
			// Appending keeps earlier indexes, so instead of forcing the array form the new item
			// is marked dirty and saved under its own index.
			List.Add(item);
			if (_isTrackingViewState)
			{
				((IStateManager)item).TrackViewState();
				item.SetDirty();
			}

			// Returns the new item's index.
			return List.Count - 1;
		}

		/// <summary>
		/// 插入
		/// </summary>
		public void Insert(int index, HeadItem item)
		{
			List.Insert(index, item);
			if (_isTrackingViewState)
			{
				((IStateManager)item).TrackViewState();
				// Inserting shifts the indexes of later items, which the index-based form cannot
				// express.
				_saveAll = true;
			}
		}

		/// <summary>
		/// 移除
		/// </summary>
		public void Remove(HeadItem item)
		{
			List.Remove(item);
			if (_isTrackingViewState)
				_saveAll = true;
		}

		/// <summary>
		/// 包含
		/// </summary>
		public bool Contains(HeadItem item)
		{
			return List.Contains(item);
		}

		/// <summary>
		/// 获取位置
		/// </summary>
		public int IndexOf(HeadItem item)
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// 录制
		/// </summary>
		public void CopyTo(HeadItem[] array, int index)
		{
			List.CopyTo(array, index);
		}

		/// <summary>
		/// 清除
		/// </summary>
		public new void Clear()
		{
			// This hides CollectionBase.Clear with new, so a call made through a CollectionBase
			// reference skips the _saveAll step.
			List.Clear();
			if (_isTrackingViewState)
				_saveAll = true;
		}

		/// <summary>
		/// 移除
		/// </summary>
		public new void RemoveAt(int index)
		{
			List.RemoveAt(index);
			if (_isTrackingViewState)
				_saveAll = true;
		}
	}
}

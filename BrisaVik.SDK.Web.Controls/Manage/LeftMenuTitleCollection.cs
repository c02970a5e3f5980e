/*
 * Holds the left-menu titles as an ordered list and keeps them in ASP.NET view state. While
 * tracking, Add marks new titles dirty, and indexed set, Insert, Remove, RemoveAt and Clear switch
 * the collection to full saves. SaveViewState writes either an array with every title's state or a
 * Pair of changed indexes and their states, and LoadViewState reads back whichever shape it gets.
 * TrackViewState must run before changes are recorded; titles added before it are not marked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Security.Permissions;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    [
    Editor(typeof(LeftMenuTitleCollectionEditor), typeof(UITypeEditor))
    ,AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)
    ,AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)
    ]
    public class LeftMenuTitleCollection : CollectionBase, IStateManager
    {
        bool IStateManager.IsTrackingViewState { get { return _isTrackingViewState; } }
        void IStateManager.LoadViewState(Object state)
        {
            if (state == null) return;

            if (state is Pair)
            {
                Pair myState = (Pair)state;
                ArrayList indexes = (ArrayList)myState.First;
                ArrayList items = (ArrayList)myState.Second;

                for (int i = 0; i < indexes.Count; i++)
                {
                    int index = (int)indexes[i];
                    // An index inside the current list loads into the title already there, and any
                    // other index appends a new title; with two titles and indexes [0, 3], the
                    // state for 3 lands at position 2.
                    if (index < Count)
                    {
                        ((IStateManager)(CenterLeftMenuTitle)List[index]).LoadViewState(items[i]);
                        continue;
                    }

                    CenterLeftMenuTitle item = new CenterLeftMenuTitle();
                    this.Add(item);
                    ((IStateManager)item).LoadViewState(items[i]);
                }
            }
            else
            {
                // A full array means the list was rebuilt, so later saves stay full as well, and
                // its titles replace those the collection holds.
                _saveAll = true;
                List.Clear();
                Object[] myState = (Object[])state;
                for (int i = 0, iLen = myState.Length; i < iLen; i++)
                {
                    CenterLeftMenuTitle item = new CenterLeftMenuTitle();
                    this.Add(item);
                    ((IStateManager)item).LoadViewState(myState[i]);
                }
            }
        }
        Object IStateManager.SaveViewState()
        {
            // Load rebuilds every title from its entry, so each one is set dirty and saved, giving
            // one entry per title in list order.
            if (_saveAll)
            {
                Object[] state = new Object[Count];

                for (int i = 0; i < Count; i++)
                {
                    CenterLeftMenuTitle item = (CenterLeftMenuTitle)List[i];
                    item.SetDirty();
                    state[i] = ((IStateManager)item).SaveViewState();
                }

                // An empty list saves an empty array, so loading empties the list too.
                return state;
            }
            else
            {
                ArrayList indexes = new ArrayList();
                ArrayList items = new ArrayList();

                // Only titles whose own save returns non-null are recorded, along with their
                // positions; of three titles where only the second changed, the result is a Pair
                // of [1] and that title's state.
                for (int i = 0; i < Count; i++)
                {
                    CenterLeftMenuTitle item = (CenterLeftMenuTitle)List[i];
                    Object each = ((IStateManager)item).SaveViewState();

                    if (each != null)
                    {
                        items.Add(each);
                        indexes.Add(i);
                    }
                }

                // With nothing recorded, null is saved, which LoadViewState ignores.
                return indexes.Count > 0
                    ? new Pair(indexes, items)
                    : null;
            }
        }
        void IStateManager.TrackViewState()
        {
            _isTrackingViewState = true;

            // Only titles present now are tracked here; later ones are tracked as they are added,
            // inserted or set.
            for (int i = 0; i < Count; i++)
            {
                ((IStateManager)(CenterLeftMenuTitle)List[i]).TrackViewState();
            }
        }

        public CenterLeftMenuTitle this[Int32 index]
        {
            get { return (CenterLeftMenuTitle)List[index]; }
            set
            {
                List[index] = value;
                if (_isTrackingViewState)
                {
                    ((IStateManager)value).TrackViewState();
                    // After a title is replaced, delta saves would no longer match the list
                    // rebuilt on load, so every later save is full.
                    _saveAll = true;
                }
            }
        }
        public Int32 Add(CenterLeftMenuTitle item)
        {
            List.Add(item);

            if (_isTrackingViewState)
            {
                ((IStateManager)item).TrackViewState();
                // Appended titles are saved at indexes past the list's old end, which
                // LoadViewState turns into new titles, so no full save is needed.
                item.SetDirty();
            }

            return List.Count - 1;
        }
        public void Insert(Int32 index, CenterLeftMenuTitle item)
        {
            List.Insert(index, item);

            if (_isTrackingViewState)
            {
                ((IStateManager)item).TrackViewState();
                // Inserting shifts the titles that follow, so indexes saved by delta would no
                // longer line up, and later saves are full.
                _saveAll = true;
            }
        }
        public void Remove(CenterLeftMenuTitle item)
        {
            List.Remove(item);

            if (_isTrackingViewState)
            {
                _saveAll = true;
            }
        }
        public Boolean Contains(CenterLeftMenuTitle item) { return List.Contains(item); }
        public Int32 IndexOf(CenterLeftMenuTitle item) { return List.IndexOf(item); }
        public void CopyTo(CenterLeftMenuTitle[] array, Int32 index) { List.CopyTo(array, index); }

        public void Clear() 
        {
            IEnumerator enumerator = this.List.GetEnumerator();
            while (enumerator.MoveNext())
            {
                CenterLeftMenuTitle title = (CenterLeftMenuTitle)enumerator.Current;
                title.Buttons.Clear();
            }
            List.Clear();
            if (_isTrackingViewState)
            {
                _saveAll = true;
            }
        }
        /// <summary>
        /// Declared with new so that removal by position also switches to full saves; a call
        /// through a CollectionBase reference reaches the base method instead.
        /// </summary>
        public new void RemoveAt(Int32 index)
        {
            List.RemoveAt(index);

            if (_isTrackingViewState)
            {
                _saveAll = true;
            }
        }


        private Boolean _isTrackingViewState;
        /// <summary>
        /// Set once the list is restructured while tracking or a full array is loaded; nothing here
        /// resets it.
        /// </summary>
        private Boolean _saveAll;
    }

}

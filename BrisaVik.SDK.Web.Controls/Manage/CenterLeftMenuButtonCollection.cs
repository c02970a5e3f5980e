/*
 * Keeps the admin frame's left-navigation menu buttons and saves and restores them through ASP.NET
 * view state. Changes made before tracking starts are not recorded. Once TrackViewState runs,
 * every button is tracked, and any edit that shifts or replaces positions switches the collection
 * to saving the full list. SaveViewState returns either an object array holding every button's
 * state or a Pair of index and state lists for changed buttons only, and LoadViewState reads back
 * whichever form it receives.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BrisaVik.SDK.Web;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Security;
using System.ComponentModel;
using System.Drawing.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// 后台框架中的左导航上的菜单按钮集合
    /// </summary>
    [
    AspNetHostingPermission( SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal ),
    AspNetHostingPermission( SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal ),
    Editor( typeof( CenterLeftMenuButtonCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )
    ]
    public class CenterLeftMenuButtonCollection : CollectionBase, IStateManager
    {
        #region 实现IStateManager接口
        private bool _isTrackingViewState;
        bool IStateManager.IsTrackingViewState
        {
            get { return _isTrackingViewState; }
        }

        /// <summary>
        /// Nothing here resets this flag, so after any structural edit every later save in this
        /// object's life stores the full list.
        /// </summary>
        private bool _saveAll;
        void IStateManager.LoadViewState( object state )
        {
            if( state == null )
            {
                return;
            }

            // In the delta form, First holds button positions and Second holds their states in the
            // same order.
            if( state is Pair )
            {
                Pair pair = (Pair)state;
                ArrayList indexList = (ArrayList)pair.First;
                ArrayList stateList = (ArrayList)pair.Second;
                for( int i = 0; i < indexList.Count; i++ )
                {
                    int index = (int)indexList[ i ];
                    // An index at or past Count means the button was appended after tracking began
                    // on the earlier request. With 3 built buttons and a saved index 3, a new
                    // button is created and lands at position 3. This relies on indexes arriving
                    // in ascending order, which is how SaveViewState writes them.
                    if( index < Count )
                    {
                        ( (IStateManager)(CenterLeftMenuButton)List[ index ] ).LoadViewState( stateList[ i ] );
                    }
                    else
                    {
                        CenterLeftMenuButton value = new CenterLeftMenuButton();
                        // Add runs before the state is loaded. If tracking is already on, Add also
                        // tracks the new button and marks it dirty.
                        Add( value );
                        ( (IStateManager)value ).LoadViewState( stateList[ i ] );
                    }
                }
                return;
            }

            // A full list means the collection's layout changed earlier, so later saves must stay
            // full too. Saved indexes would no longer line up with freshly built items, so the
            // saved list replaces them.
            _saveAll = true;
            List.Clear();
            object[] saveState = (object[])state;
            int count = saveState.Length;
            for( int i = 0; i < count; i++ )
            {
                CenterLeftMenuButton value = new CenterLeftMenuButton();
                Add( value );
                ( (IStateManager)value ).LoadViewState( saveState[ i ] );
            }
        }

        object IStateManager.SaveViewState()
        {
            if( _saveAll )
            {
                object[] state = new object[ Count ];
                for( int i = 0; i < Count; i++ )
                {
                    CenterLeftMenuButton button = (CenterLeftMenuButton)List[ i ];
                    // Marking each button dirty makes it return all of its state, so an unchanged
                    // button is still rebuilt after load clears the list.
                    button.SetDirty();
                    state[ i ] = ( (IStateManager)button ).SaveViewState();
                }
                // An empty collection saves an empty list, so load empties the collection too.
                return state;
            }

            ArrayList indexList = new ArrayList();
            ArrayList stateList = new ArrayList();
            for( int i = 0; i < Count; i++ )
            {
                CenterLeftMenuButton button = (CenterLeftMenuButton)List[ i ];
                // A null result means the button has nothing changed to save, so it is left out.
                object savedState = ( (IStateManager)button ).SaveViewState();
                if( savedState != null )
                {
                    stateList.Add( savedState );
                    // For example, if only buttons 1 and 3 of four changed, the result is a Pair
                    // of [1, 3] and their two states.
                    indexList.Add( i );
                }
            }
            // Returning null when nothing changed lets the page store nothing for this collection.
            return ( indexList.Count > 0 ) ? new Pair( indexList, stateList ) : null;
        }

        void IStateManager.TrackViewState()
        {
            // Buttons added after this point are tracked by Add, Insert or the indexer.
            _isTrackingViewState = true;
            for( int i = 0; i < Count; i++ )
            {
                ( (IStateManager)List[ i ] ).TrackViewState();
            }
        }
        #endregion

        #region 实现集合功能
        public CenterLeftMenuButton this[ int index ]
        {
            get { return (CenterLeftMenuButton)List[ index ]; }
            set
            {
                List[ index ] = value;
                if( _isTrackingViewState )
                {
                    // As with Insert, the new button is tracked and the full list is saved.
                    ( (IStateManager)value ).TrackViewState();
                    _saveAll = true;
                }
            }
        }
        public int Add( CenterLeftMenuButton item )
        {
            List.Add( item );
            if( _isTrackingViewState )
            {
                ( (IStateManager)item ).TrackViewState();
                // Add leaves _saveAll unset because appending keeps existing indexes stable.
                // Marking the button dirty saves its whole state under its new index instead.
                item.SetDirty();
            }
            return List.Count - 1;
        }

        public void Insert( int index, CenterLeftMenuButton item )
        {
            List.Insert( index, item );
            if( _isTrackingViewState )
            {
                ( (IStateManager)item ).TrackViewState();
                _saveAll = true;
            }
        }

        public void Remove( CenterLeftMenuButton item )
        {
            // Removing an item shifts the indexes after it, so index-based deltas would no longer
            // line up.
            List.Remove( item );
            if( _isTrackingViewState )
            {
                _saveAll = true;
            }
        }

        public bool Contains( CenterLeftMenuButton item )
        {
            return List.Contains( item );
        }

        public int IndexOf( CenterLeftMenuButton item )
        {
            return List.IndexOf( item );
        }

        public void CopyTo( CenterLeftMenuButton[] array, int index )
        {
            List.CopyTo( array, index );
        }

        /// <summary>
        /// 移除集合中的所有对象
        /// </summary>
        public new void Clear()
        {
            // This method hides the inherited Clear, so a call made through a CollectionBase
            // reference runs the base version and does not set _saveAll.
            List.Clear();
            if( _isTrackingViewState )
            {
                _saveAll = true;
            }
        }

        /// <summary>
        /// 从集合中移除指定索引位置中的对象
        /// </summary>
        public new void RemoveAt( int index )
        {
            // As with Clear, calling the base RemoveAt through a CollectionBase reference skips
            // the flag below.
            List.RemoveAt( index );
            if( _isTrackingViewState )
            {
                _saveAll = true;
            }
        }
        #endregion
    }
}

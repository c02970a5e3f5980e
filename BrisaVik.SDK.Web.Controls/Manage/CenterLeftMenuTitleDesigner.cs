namespace BrisaVik.SDK.Web.Controls.Manage
{
    using System.ComponentModel.Design;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web;

    /// <summary>
    /// At design time, keeps at most one sibling title expanded when the parent menu is not
    /// MultiLine.
    /// </summary>
    internal sealed class CenterLeftMenuTitleDesigner : ControlDesigner
    {
        //菜单区块目标
        private CenterLeftMenuTitle _leftMenuTitle = null;
        private bool _isComponentChanged = false;  //组件发生改变状态


        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent Component)
        {
            base.Initialize(Component);

            //目标组件
            _leftMenuTitle = (CenterLeftMenuTitle)Component;
        }

        /// <summary>
        /// 组件改变后
        /// </summary>
        public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            base.OnComponentChanged(sender, ce);
            //如果组件没有发生改变
            if (!_isComponentChanged && ce.Component == _leftMenuTitle && ce.Member != null)
            {
                // Only IsExpanded changes are acted on; the flag guards against re-entry while
                // sibling titles are being changed below. Every title designer hears every change:
                // only the changed title's designer acts, and a change without a member names no
                // property.
                switch (ce.Member.Name)
                {
                    case "IsExpanded":
                        _isComponentChanged = true;

                        //当菜单列表是单一模式时 将其他列表设置为非展开状态
                        if (_leftMenuTitle.Parent is CenterLeftMenu && !((CenterLeftMenu)_leftMenuTitle.Parent).MultiLine)
                        {
                            bool hasExpanded = _leftMenuTitle.IsExpanded; //是否已有一个区块展开

                            // The title just expanded is kept and every other one is collapsed.
                            // When it was collapsed, the first expanded title in Titles order is
                            // kept instead.
                            foreach (CenterLeftMenuTitle title in ((CenterLeftMenu)_leftMenuTitle.Parent).Titles)
                            {
                                // An expanded title stays open if it is the changed title or no
                                // title is kept yet.
                                if (title.IsExpanded && (title == _leftMenuTitle || !hasExpanded))
                                {
                                    hasExpanded = true;
                                }
                                else
                                {
                                    title.IsExpanded = false;
                                }
                            }
                        }

                        break;
                }
                // Reset outside the switch, so other members never leave the guard set.
                _isComponentChanged = false;
            }
        }

        /// <summary>
        /// 组件改变时
        /// </summary>
        public override void OnComponentChanging(object sender, ComponentChangingEventArgs ce)
        {
            base.OnComponentChanging(sender, ce);
        }
    }
}

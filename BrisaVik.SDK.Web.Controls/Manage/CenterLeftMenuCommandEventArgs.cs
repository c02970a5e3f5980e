/*
 * Carries a click on a left-menu button: the button plus its command name and argument, captured
 * once at construction and exposed read-only.
 */
using System;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// 后台框架左导航上的菜单点击命令事件
    /// </summary>
    public class CenterLeftMenuCommandEventArgs : EventArgs
    {
        #region 私有变量
        private CenterLeftMenuButton _button;
        private string _commandName;
        private string _commandArgument;
        #endregion

        #region 构造函数
        public CenterLeftMenuCommandEventArgs(CenterLeftMenuButton button, string commandName, string commandArgument)
        {
            // Nothing is checked here, so a null button or command reaches handlers as given.
            _button = button;

            _commandName = commandName;
            _commandArgument = commandArgument;
        }
        #endregion

        #region 保护属性
        public CenterLeftMenuButton Button
        {
            get { return _button; }
        }
        public string CommandArgument
        {
            get { return _commandArgument; }
        }
        public string CommandName
        {
            get { return _commandName; }
        }
        #endregion
    }
}

/*
 * A table cell that is a naming container for template content and remembers its owning control,
 * so controls in the template get IDs scoped to the cell and can reach the owner through it.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace BrisaVik.SDK.Web
{
    /// <summary>
    /// 类:表格单元格模板所有者,用于模板的动态初始化；模板中的控件可经命名容器取得其所有者控件。
    /// </summary>
    [ToolboxItem(false)]
    public sealed class TemplateTableCellOwner : TableCell, INamingContainer
    {
        private Control _owner;

        /// <summary>
        /// 构造函数:表格单元格模板所有者
        /// </summary>
        public TemplateTableCellOwner() { }

        /// <summary>
        /// 构造函数:表格单元格模板所有者
        /// </summary>
        /// <param name="owner">拥有此单元格的控件。</param>
        public TemplateTableCellOwner(Control owner)
        {
            // Owner stays null when the parameterless constructor is used.
            _owner = owner;
        }

        /// <summary>
        /// 获取拥有此单元格的控件。
        /// </summary>
        public Control Owner
        {
            get { return _owner; }
        }
    }
}

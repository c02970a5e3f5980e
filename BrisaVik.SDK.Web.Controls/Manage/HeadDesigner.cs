/*
 * Produces the design-surface preview and property grid behaviour for the Head control. Initialize
 * stores the control and enables template editing, and TemplateGroups exposes its LogoTemplate and
 * LogoutTemplate for editing. PostFilterProperties shows an Items entry only when no DataSourceID
 * is set. GetDesignTimeHtml can refill Items from the design-time data source. It then rebuilds
 * the child controls of the Head and of each item, styles the table, cells and items, and renders
 * the result to an HTML string. Any exception in this process becomes the output text.
 */
using System;
using System.Web.UI.Design.WebControls;
using System.Collections;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.Design;
using System.ComponentModel;
using System.Web.UI;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// Head设计器
    /// </summary>
    sealed class HeadDesigner : DataBoundControlDesigner
    {
        /// <summary>
        /// Items is the property key; Logo and HeadLogout are the captions of the two template
        /// groups.
        /// </summary>
        private const string Items = "Items";
        private const string Logo = "Logo";
        private const string Logout = "HeadLogout";
        /// <summary>
        /// Set in Initialize, which must run first; GetDesignTimeHtml works on this instance
        /// directly.
        /// </summary>
        private Head _headControl;

        #region 属性

        /// <summary>
        /// 右键操作列表
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                return base.ActionLists;
            }
        }

        #endregion

        #region "数据绑定"

        /// <summary>
        /// This override, like those for DataBind, ConnectToDataSource, CreateDataSource and
        /// OnComponentChanged, only calls the base.
        /// </summary>
        protected override void OnDataSourceChanged(bool forceUpdateView)
        {
            base.OnDataSourceChanged(forceUpdateView);
        }

        protected override void DataBind(BaseDataBoundControl dataBoundControl)
        {
            base.DataBind(dataBoundControl);
        }
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            // With no DataSourceID the items are edited by hand, so an Items entry is added to the
            // grid. With a data source the items come from data, so the entry is removed.
            if (String.IsNullOrEmpty(DataSourceID))
            {
                // The check keeps the same key from being added twice.
                if (!properties.Contains(Items))
                {
                    // The property is the control's own Items, so the grid reads and edits the
                    // control's collection and the page keeps it.
                    PropertyDescriptor items = TypeDescriptor.CreateProperty(
                        typeof(Head), Items, typeof(HeadItemCollection));

                    properties.Add(Items, items);
                }
            }
            else
            {
                if (properties.Contains(Items))
                {
                    properties.Remove(Items);
                }
            }
        }

        #endregion

        #region "初始化和模板支持"


        public override void Initialize(System.ComponentModel.IComponent Component)
        {
            base.Initialize(Component);
            _headControl = (Head)Component;

            // Turns on template editing so the groups from TemplateGroups can be opened in the
            // designer.
            SetViewFlags(ViewFlags.TemplateEditing, true);
        }

        public override TemplateGroupCollection TemplateGroups
        {
            get
            {
                // Built afresh on each read. Each group holds one definition bound to the named
                // template property of the control; false means the template is not limited to
                // server controls.
                TemplateGroupCollection groups = new TemplateGroupCollection();

                Head tControl = (Head)Component;

                TemplateGroup tGroup = new TemplateGroup(Logo);
                TemplateDefinition tDefinition = new TemplateDefinition(this, "LogoTemplate", tControl, "LogoTemplate", false);
                tGroup.AddTemplateDefinition(tDefinition);
                groups.Add(tGroup);

                // This group's caption is "HeadLogout" while the property it edits is
                // LogoutTemplate.
                tGroup = new TemplateGroup(Logout);
                tDefinition = new TemplateDefinition(this, "LogoutTemplate", tControl, "LogoutTemplate", false);
                tGroup.AddTemplateDefinition(tDefinition);
                groups.Add(tGroup);

                return groups;
            }
        }

        #endregion

        public override bool AllowResize
        {
            get
            {
                // False keeps the designer from offering resize handles, so size comes only from
                // the Width and Height properties.
                return false;
            }
        }

        protected override bool ConnectToDataSource()
        {
            return base.ConnectToDataSource();
        }

        protected override void CreateDataSource()
        {
            base.CreateDataSource();
        }

        public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            base.OnComponentChanged(sender, ce);
        }

        public override string GetDesignTimeHtml()
        {
            string output = string.Empty;
            try
            {
                // Items are rebuilt from sample rows only when a data source control is selected;
                // otherwise the items already in markup are used as they are.
                if (GetDesignTimeDataSource() != null && !string.IsNullOrEmpty(_headControl.DataSourceID))
                {

                    int recordCount = 0;
                    // Cleared first so each refresh rebuilds the list rather than appending to it.
                    _headControl.Items.Clear();

                    string dataTextField = _headControl.DataTextField;
                    string dataCommandArgumentField = _headControl.DataCommandArgumentField;
                    string dataCommandNameField = _headControl.DataCommandNameField;
                    // DataCellCount caps how many rows are used, and a value of 0 or less means no
                    // cap.
                    int dataCellCount = _headControl.DataCellCount;

                    foreach (object dataRow in GetDesignTimeDataSource())
                    {
                        // Example: with DataCellCount 3 and five rows, three items are added; on
                        // the fourth row recordCount is 3 and the loop breaks.
                        if (dataCellCount > 0 && recordCount >= dataCellCount)
                        {
                            break;
                        }
                        HeadItem headItem = new HeadItem();
                        // A field with an empty name is skipped and leaves the item's default.
                        // GetPropertyValue with a null format returns the value as text.
                        if (!string.IsNullOrEmpty(dataTextField))
                        {
                            headItem.Text = DataBinder.GetPropertyValue(dataRow, dataTextField, null);
                        }
                        if (!string.IsNullOrEmpty(dataCommandArgumentField))
                        {
                            headItem.CommandArgument = DataBinder.GetPropertyValue(dataRow, dataCommandArgumentField, null);
                        }
                        if (!string.IsNullOrEmpty(dataCommandNameField))
                        {
                            headItem.CommandName = DataBinder.GetPropertyValue(dataRow, dataCommandNameField, null);
                        }
                        _headControl.Items.Add(headItem);
                        recordCount++;
                    }

                }

                ((ICompositeControlDesignerAccessor)_headControl).RecreateChildControls();

                // The children of the Head and of each item are rebuilt so that Table, Row, the
                // cells and each TopPanel exist and reflect the current properties before they are
                // styled below.
                foreach (HeadItem headItem in _headControl.Items)
                {
                    ((ICompositeControlDesignerAccessor)headItem).RecreateChildControls();
                }


                _headControl.Table.CellPadding = 0;
                _headControl.Table.CellSpacing = 0;
                _headControl.Table.BorderWidth = 0;


                // The table copies the control's colors, border and size so the preview follows
                // the control's settings, and the fixed layout keeps cell widths as set.
                _headControl.Table.BackColor = _headControl.BackColor;
                _headControl.Table.BorderColor = _headControl.BorderColor;
                _headControl.Table.BorderStyle = _headControl.BorderStyle;
                _headControl.Table.BorderWidth = _headControl.BorderWidth;
                _headControl.Table.Width = _headControl.Width;
                _headControl.Table.Height = _headControl.Height;
                _headControl.Table.Style["table-layout"] = "fixed";
                _headControl.Table.Style["background-repeat"] = "repeat-x";
                // Each background image falls back to the URL from GetWebResourceUrl when its
                // property is empty; the same pattern repeats for the logo, item and separator
                // images.
                if (string.IsNullOrEmpty(_headControl.BackImage))
                {
                    _headControl.Table.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.GetWebResourceUrl("bg.gif")) + ")";
                }
                else
                {
                    _headControl.Table.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.BackImage) + ")";
                }

                _headControl.Row.Height = _headControl.Height;

                _headControl.LogoCell.Height = _headControl.Height;
                // The logo cell has a fixed 188-pixel width whatever the control's Width.
                _headControl.LogoCell.Width = Unit.Pixel(188);
                _headControl.LogoCell.Style["overflow"] = "hidden";
                _headControl.LogoCell.Style["background-repeat"] = "no-repeat";
                _headControl.LogoCell.Style["text-align"] = "left";
                if (string.IsNullOrEmpty(_headControl.LogoBackImage))
                {
                    _headControl.LogoCell.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.GetWebResourceUrl("logobg.gif")) + ")";
                }
                else
                {
                    _headControl.LogoCell.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.LogoBackImage) + ")";
                }

                // Every item cell gets the control's height and ItemWidth, so the width the items
                // need grows with their count.
                foreach (TableCell tableCell in _headControl.ItemCells)
                {
                    tableCell.Height = _headControl.Height;
                    tableCell.Width = _headControl.ItemWidth;
                    tableCell.Style["text-align"] = "left";
                    tableCell.Style["overflow"] = "hidden";
                    tableCell.Style["background-repeat"] = "repeat-x";
                    tableCell.Style["background-position"] = "left top";
                    if (string.IsNullOrEmpty(_headControl.ItemBackImage))
                    {
                        tableCell.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.GetWebResourceUrl("itembg.gif")) + ")";
                    }
                    else
                    {
                        tableCell.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.ItemBackImage) + ")";
                    }

                }

                // Items are centered and use the separator image without repeat at the top left;
                // ItemPaddingTop becomes the height of each item's TopPanel.
                foreach (HeadItem headItem in _headControl.Items)
                {
                    headItem.Height = _headControl.Height;
                    headItem.Width = _headControl.ItemWidth;
                    headItem.Style["text-align"] = "center";
                    headItem.Style["overflow"] = "hidden";
                    headItem.Style["background-repeat"] = "no-repeat";
                    headItem.Style["background-position"] = "left top";

                    if (string.IsNullOrEmpty(_headControl.SecludeBackImage))
                    {
                        headItem.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.GetWebResourceUrl("seclude.gif")) + ")";
                    }
                    else
                    {
                        headItem.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.SecludeBackImage) + ")";
                    }

                    headItem.TopPanel.Height = _headControl.ItemPaddingTop;
                }

                _headControl.LogoutCell.Height = _headControl.Height;
                // The logout cell takes its width automatically and right-aligns its content with
                // 8px side padding. It reuses the same separator image as the items.
                _headControl.LogoutCell.Style["width"] = "auto";
                _headControl.LogoutCell.Style["background-repeat"] = "no-repeat";
                _headControl.LogoutCell.Style["background-position"] = "left top";
                _headControl.LogoutCell.Style["vertical-align"] = "middle";
                _headControl.LogoutCell.Style["text-align"] = "right";
                _headControl.LogoutCell.Style["padding-right"] = "8px";
                _headControl.LogoutCell.Style["padding-left"] = "8px";
                _headControl.LogoutCell.Style["overflow"] = "hidden";

                if (string.IsNullOrEmpty(_headControl.SecludeBackImage))
                {
                    _headControl.LogoutCell.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.GetWebResourceUrl("seclude.gif")) + ")";
                }
                else
                {
                    _headControl.LogoutCell.Style["background-image"] = "url(" + _headControl.ResolveClientUrl(_headControl.SecludeBackImage) + ")";
                }

                // Renders the styled control into a string, which the designer then shows as the
                // preview.
                System.IO.StringWriter sw = new System.IO.StringWriter();
                HtmlTextWriter htw = new HtmlTextWriter(sw);

                _headControl.RenderControl(htw);
                output = sw.ToString();
            }
            catch (Exception err)
            {
                // A failure anywhere above puts the exception text in the output instead of
                // letting the error escape to the designer.
                output = err.ToString();
            }

            return output;
        }
    }
}

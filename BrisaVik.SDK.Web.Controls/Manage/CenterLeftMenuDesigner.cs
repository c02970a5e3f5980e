/*
 * Provides design-time behaviour for CenterLeftMenu, a menu of titles that each hold a list of
 * buttons. PostFilterProperties shows an editable Titles property only while no data source
 * control is set. When a design-time data source is bound, GetDesignTimeHtml rebuilds Titles from
 * its rows, taking rows with parent key 0 as titles and rows whose parent matches a title's
 * primary key as that title's buttons. It then recreates every child, tags titles and buttons with
 * designer region indices, applies sizes, images and icons, and renders the control. With no
 * titles it returns fixed sample markup, and any exception becomes the returned text.
 */
using System;
using System.Web.UI;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Resources;
using System.Collections;
using System.Web.UI.Design;

namespace BrisaVik.SDK.Web.Controls.Manage
{
    /// <summary>
    /// 服务器端菜单控件左侧直排辅助类
    /// </summary>
    internal sealed class CenterLeftMenuDesigner : DataBoundControlDesigner
    {
        /// <summary>
        /// Typed reference to the menu, assigned in Initialize and read by every later call.
        /// </summary>
        private CenterLeftMenu _CenterLeftMenu;
        /// <summary>
        /// 页面设计器初始化
        /// </summary>
        /// <param name="Component"></param>
        public override void Initialize(IComponent Component)
        {
            base.Initialize(Component);
            // The cast throws InvalidCastException if the component is not a CenterLeftMenu.
            this._CenterLeftMenu = (CenterLeftMenu)Component;
        }
        protected override void PostFilterProperties(IDictionary properties)
        {
            // Runs after the base filtering, so the Titles entry added or removed below decides
            // what the property grid finally shows.
            base.PostFilterProperties(properties);
            // DataSourceID here is the designer's own property, which reflects the control's data
            // source ID.
            if (string.IsNullOrEmpty(DataSourceID))
            {//当没有指定数据源控件时
                //如果属性中没有“Titles“属性，则添加这个属性
                if (!properties.Contains("Titles"))
                {
                    // Creates a design-only descriptor named Titles of type HeadItemCollection,
                    // with HeadDesigner as its component type, so titles can be edited by hand
                    // when no data source is set.
                    PropertyDescriptor pd = TypeDescriptor.CreateProperty(typeof(HeadDesigner), "Titles", typeof(HeadItemCollection), new Attribute[] { new DesignOnlyAttribute(true) });
                    properties.Add("Titles", pd);
                }
            }
            else
            {//当指定了数据源控件时，则移除“Titles“属性
                // With a data source control set, the titles come from data, so Titles is taken
                // out of the grid.
                if (properties.Contains("Titles"))
                {
                    properties.Remove("Titles");
                }
            }
        }
        public override string GetDesignTimeHtml()
        {
            string str;
            StringWriter sw = null;
            HtmlTextWriter htmlTextWriter = null;
            try
            {
                // Titles are rebuilt from data only when a design-time data source exists and
                // DataSourceID is set. Otherwise the titles already in the collection are rendered
                // as they are.
                if (GetDesignTimeDataSource() != null && !string.IsNullOrEmpty(this._CenterLeftMenu.DataSourceID))
                {
                    // Existing titles are discarded first, so hand-entered titles are replaced by
                    // the data-built ones while a data source is bound.
                    this._CenterLeftMenu.Titles.Clear();
                    string strDataTextField = this._CenterLeftMenu.DataTextField, strDataCommandArgumentField = this._CenterLeftMenu.DataCommandArgumentField, strDataCommandNameField = this._CenterLeftMenu.DataCommandNameField, strDataToolTipField = this._CenterLeftMenu.DataToolTipField;
                    string strDataParentField = this._CenterLeftMenu.DataParentField, strDataPrimaryKeyField = this._CenterLeftMenu.DataPrimaryKeyField;
                    // Both keys carry their values from one row to the next. intPrimaryKey stays 0
                    // until a primary-key field is read.
                    int intParentKey = 0, intPrimaryKey = 0;
                    foreach (Object obj in GetDesignTimeDataSource())
                    {
                        // Without DataParentField no row is treated as a title, so Titles stays
                        // empty and the sample markup further down is returned.
                        if (!string.IsNullOrEmpty(strDataParentField))
                        {
                            // The parent value is unboxed directly to int. A field of another
                            // type, or DBNull, throws InvalidCastException, and the final catch
                            // returns that exception text as the preview.
                            intParentKey = (int)DataBinder.GetPropertyValue(obj, strDataParentField);
                            // A parent key of 0 marks a top-level row, which becomes a title.
                            if (intParentKey.Equals(0))
                            {
                                if (!string.IsNullOrEmpty(strDataPrimaryKeyField))
                                {
                                    intPrimaryKey = (int)DataBinder.GetPropertyValue(obj, strDataPrimaryKeyField);
                                }
                                CenterLeftMenuTitle titleTemp = new CenterLeftMenuTitle();
                                if (!string.IsNullOrEmpty(strDataTextField))
                                {
                                    // With a null format string, DataBinder.GetPropertyValue
                                    // returns the field value as a string. The other optional
                                    // fields are copied the same way only when their field name is
                                    // set.
                                    titleTemp.Text = DataBinder.GetPropertyValue(obj, strDataTextField, null);
                                }
                                if (!string.IsNullOrEmpty(strDataCommandArgumentField))
                                {
                                    titleTemp.CommandArgument = DataBinder.GetPropertyValue(obj, strDataCommandArgumentField, null);
                                }
                                if (!string.IsNullOrEmpty(strDataCommandNameField))
                                {
                                    titleTemp.CommandName = DataBinder.GetPropertyValue(obj, strDataCommandNameField, null);
                                }
                                if (!string.IsNullOrEmpty(strDataToolTipField))
                                {
                                    titleTemp.ToolTip = DataBinder.GetPropertyValue(obj, strDataToolTipField, null);
                                }
                                this._CenterLeftMenu.Titles.Add(titleTemp);

                                // A second full pass over all rows collects this title's buttons:
                                // every row whose parent key equals the title's primary key. For
                                // example, rows (key 1, parent 0), (key 2, parent 1) and (key 3,
                                // parent 1) give one title with two buttons. A row with parent 5
                                // and no row keyed 5 appears nowhere. Only one level of buttons is
                                // read under each title.
                                foreach (Object subObj in GetDesignTimeDataSource())
                                {
                                    intParentKey = (int)DataBinder.GetPropertyValue(subObj, strDataParentField);
                                    if (intParentKey.Equals(intPrimaryKey))
                                    {
                                        CenterLeftMenuButton btnTemp = new CenterLeftMenuButton();
                                        if (!string.IsNullOrEmpty(strDataTextField))
                                        {
                                            btnTemp.Text = DataBinder.GetPropertyValue(subObj, strDataTextField, null);
                                        }
                                        if (!string.IsNullOrEmpty(strDataCommandArgumentField))
                                        {
                                            btnTemp.CommandArgument = DataBinder.GetPropertyValue(subObj, strDataCommandArgumentField, null);
                                        }
                                        if (!string.IsNullOrEmpty(strDataCommandNameField))
                                        {
                                            btnTemp.CommandName = DataBinder.GetPropertyValue(subObj, strDataCommandNameField, null);
                                        }
                                        if (!string.IsNullOrEmpty(strDataToolTipField))
                                        {
                                            btnTemp.ToolTip = DataBinder.GetPropertyValue(subObj, strDataToolTipField, null);
                                        }
                                        titleTemp.Buttons.Add(btnTemp);
                                    }
                                }
                            }
                        }
                    }
                }
                ((ICompositeControlDesignerAccessor)this._CenterLeftMenu).RecreateChildControls();
                // After the menu's children are recreated, every title and button is recreated too
                // and tagged with its position under the designer region attribute. buttonIndex
                // runs across all titles and is never reset: titles with 2 and 3 buttons get title
                // regions 0 and 1 and button regions 0 to 4.
                int titleIndex = 0, buttonIndex = 0;
                foreach (CenterLeftMenuTitle titleTemp in this._CenterLeftMenu.Titles)
                {
                    ((ICompositeControlDesignerAccessor)titleTemp).RecreateChildControls();
                    titleTemp.Attributes[DesignerRegion.DesignerRegionAttributeName] = titleIndex.ToString();
                    titleIndex++;
                    foreach (CenterLeftMenuButton btnTemp in titleTemp.Buttons)
                    {
                        ((ICompositeControlDesignerAccessor)btnTemp).RecreateChildControls();
                        btnTemp.Attributes[DesignerRegion.DesignerRegionAttributeName] = buttonIndex.ToString();
                        buttonIndex++;
                    }
                }
                // The real control is rendered only when at least one title exists. An empty menu
                // falls through to the sample markup.
                if (this._CenterLeftMenu.Titles.Count > 0)
                {
                    this._CenterLeftMenu.Style["overflow"] = "hidden";
                    foreach (CenterLeftMenuTitle titleTemp in this._CenterLeftMenu.Titles)
                    {
                        // The title's inner button takes the title's text, colour, font and
                        // command values, so settings made on the title are what the rendered
                        // button shows.
                        titleTemp.Button.Text = titleTemp.Text;
                        titleTemp.Button.ForeColor = titleTemp.ForeColor;
                        titleTemp.Button.Font.CopyFrom(titleTemp.Font);
                        titleTemp.Button.CommandName = titleTemp.CommandName;
                        titleTemp.Button.CommandArgument = titleTemp.CommandArgument;

                        titleTemp.Style["overflow"] = "hidden";
                        // The title, its title bar, its content area and each button all take the
                        // menu's Width, so every row lines up at one width.
                        titleTemp.Width = this._CenterLeftMenu.Width;

                        titleTemp.TitleContainer.Style["background-position"] = "left top";
                        titleTemp.TitleContainer.Width = this._CenterLeftMenu.Width;
                        titleTemp.TitleContainer.Height = this._CenterLeftMenu.TitleHeight;
                        // An empty TitleBackImage falls back to the embedded TitleBg.gif;
                        // otherwise the given image is resolved for the client.
                        if (string.IsNullOrEmpty(this._CenterLeftMenu.TitleBackImage))
                        {
                            titleTemp.TitleContainer.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("TitleBg.gif")) + ")";
                        }
                        else
                        {
                            titleTemp.TitleContainer.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.TitleBackImage) + ")";
                        }
                        titleTemp.IconContainer.Style["float"] = "left";
                        titleTemp.IconContainer.Style["padding-top"] = "5px";
                        titleTemp.IconContainer.Style["padding-left"] = "1px";
                        titleTemp.IconContainer.Style["font-size"] = "0px";
                        titleTemp.IconContainer.Style["overflow"] = "hidden";
                        // Expanded titles show ExpandedIcon, or Expanded.gif when it is empty.
                        // Collapsed titles show CollapseIcon, or Collapse.gif, and hide their
                        // content container with display none, so their buttons do not appear in
                        // the preview.
                        if (titleTemp.IsExpanded)
                        {
                            if (this._CenterLeftMenu.ExpandedIcon == string.Empty)
                            {
                                titleTemp.Icon.ImageUrl = _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("Expanded.gif"));
                            }
                            else
                            {
                                titleTemp.Icon.ImageUrl = _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.ExpandedIcon);
                            }
                        }
                        else
                        {
                            if (this._CenterLeftMenu.CollapseIcon == string.Empty)
                            {
                                titleTemp.Icon.ImageUrl = _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("Collapse.gif"));
                            }
                            else
                            {
                                titleTemp.Icon.ImageUrl = _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.CollapseIcon);
                            }
                            titleTemp.ContentContainer.Style["display"] = "none";
                        }
                        titleTemp.ButtonContainer.Style["float"] = "left";
                        titleTemp.ButtonContainer.Style["padding-top"] = "5px";
                        titleTemp.ButtonContainer.Style["padding-left"] = "0px";
                        titleTemp.ButtonContainer.Style["font-size"] = "0px";
                        titleTemp.ButtonContainer.Style["overflow"] = "hidden";
                        // When TitleTextWidth is set, the title text is kept on one line and cut
                        // with an ellipsis at that width. The -o- entry is the Opera-prefixed form
                        // of text-overflow.
                        if (!this._CenterLeftMenu.TitleTextWidth.IsEmpty)
                        {
                            titleTemp.ButtonContainer.Style["white-space"] = "nowrap";
                            titleTemp.ButtonContainer.Style["text-overflow"] = "ellipsis";
                            titleTemp.ButtonContainer.Style["-o-text-overflow"] = "ellipsis";
                            titleTemp.ButtonContainer.Style["width"] = this._CenterLeftMenu.TitleTextWidth.ToString();
                        }

                        titleTemp.ContentContainer.Width = titleTemp.Width;
                        foreach (CenterLeftMenuButton btnTemp in titleTemp.Buttons)
                        {
                            btnTemp.Style["overflow"] = "hidden";
                            btnTemp.Style["background-position"] = "left top";
                            btnTemp.Style["white-space"] = "nowrap";
                            btnTemp.Style["text-overflow"] = "ellipsis";
                            btnTemp.Height = this._CenterLeftMenu.ButtonHeight;
                            btnTemp.Width = this._CenterLeftMenu.Width;
                            // Selected buttons use SelectedButtonBackImage, defaulting to
                            // SelectedButtonBg.gif. All other buttons use ButtonBackImage,
                            // defaulting to ButtonBg.gif.
                            if (btnTemp.IsSelected)
                            {
                                if (string.IsNullOrEmpty(this._CenterLeftMenu.SelectedButtonBackImage))
                                {
                                    btnTemp.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("SelectedButtonBg.gif")) + ")";
                                }
                                else
                                {
                                    btnTemp.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.SelectedButtonBackImage) + ")";
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(this._CenterLeftMenu.ButtonBackImage))
                                {
                                    btnTemp.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("ButtonBg.gif")) + ")";
                                }
                                else
                                {
                                    btnTemp.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.ButtonBackImage) + ")";
                                }
                            }

                            // The inner container repeats the button's height and width and adds
                            // top and left padding that offsets the content from the background's
                            // top-left corner.
                            btnTemp.ButtonContainer.Height = this._CenterLeftMenu.ButtonHeight;
                            btnTemp.ButtonContainer.Width = this._CenterLeftMenu.Width;
                            btnTemp.ButtonContainer.Style["overflow"] = "hidden";
                            btnTemp.ButtonContainer.Style["font-size"] = "0px";
                            btnTemp.ButtonContainer.Style["padding-top"] = "5px";
                            btnTemp.ButtonContainer.Style["padding-left"] = "4px";
                        }
                    }
                    // The end strip appears only when ShowEnd is true and is sized to the menu
                    // width and EndHeight. Its background is EndBg.gif when TitleBackImage is
                    // empty and TitleBackImage otherwise.
                    if (this._CenterLeftMenu.ShowEnd)
                    {
                        this._CenterLeftMenu.End.Visible = true;
                        this._CenterLeftMenu.End.Style["background-position"] = "left top";
                        this._CenterLeftMenu.End.Width = this._CenterLeftMenu.Width;
                        this._CenterLeftMenu.End.Height = this._CenterLeftMenu.EndHeight;
                        if (string.IsNullOrEmpty(this._CenterLeftMenu.TitleBackImage))
                        {
                            this._CenterLeftMenu.End.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("EndBg.gif")) + ")";
                        }
                        else
                        {
                            this._CenterLeftMenu.End.Style["background-image"] = "url(" + _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.TitleBackImage) + ")";
                        }
                    }
                    else
                    {
                        this._CenterLeftMenu.End.Visible = false;
                    }
                    // Renders the fully styled menu through an HtmlTextWriter into a string, which
                    // becomes the preview.
                    sw = new StringWriter();
                    htmlTextWriter = new HtmlTextWriter(sw);
                    this._CenterLeftMenu.RenderControl(htmlTextWriter);
                    str = sw.ToString();
                }
                else
                {
                    // Builds sample markup for a menu with no titles. It shows three title rows,
                    // the third with the expanded icon, then four button rows with the third using
                    // the selected-button image, then one more collapsed title. Labels come from
                    // the project's resource strings, and images follow the same
                    // property-or-default rule as the real rendering.
                    ResourceManager rm = new ResourceManager(typeof(BrisaVik.SDK.Web.Controls.Properties.Resources));
                    // Width, Height, TitleHeight and ButtonHeight are concatenated through their
                    // Unit string form, such as 200px, straight into the inline CSS. An empty
                    // BackColor becomes white #FFFFFF; any other colour goes through
                    // ColorTranslator.ToHtml.
                    str = "<div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.Height + " ;background-color: " + (this._CenterLeftMenu.BackColor.IsEmpty ? "#FFFFFF" : ColorTranslator.ToHtml(this._CenterLeftMenu.BackColor)) + ";'><div style='overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.TitleHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.TitleBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("TitleBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.TitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'>" +
                        "<img src='" + (this._CenterLeftMenu.CollapseIcon == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("Collapse.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.CollapseIcon)) + "' />" +
                        "</div><div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.TitleHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.TitleBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("TitleBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.TitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'>" +
                        "<img src='" + (this._CenterLeftMenu.CollapseIcon == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("Collapse.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.CollapseIcon)) + "' />" +
                        "</div><div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.TitleHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.TitleBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("TitleBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.TitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'>" +
                        "<img src='" + (this._CenterLeftMenu.ExpandedIcon == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("Expanded.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.ExpandedIcon)) + "' />" +
                        "</div><div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.ButtonBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("ButtonBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.ButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight + ";'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoButton") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.ButtonBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("ButtonBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.ButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight + ";'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoButton") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.SelectedButtonBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("SelectedButtonBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.SelectedButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight + ";'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoSelectedButton") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.ButtonBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("ButtonBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.ButtonBackImage)) + ");'>" +
                        "<div style='font-size: 12px; font-weight: bold;padding-top: 7px; padding-left: 4px; overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.ButtonHeight + ";'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoButton") + "</div>" +
                        "</div><div style='white-space:nowrap;text-overflow:ellipsis;overflow:hidden ;width:" + this._CenterLeftMenu.Width + " ;height:" + this._CenterLeftMenu.TitleHeight +
                        "; background-image:url(" + (this._CenterLeftMenu.TitleBackImage == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("TitleBg.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.TitleBackImage)) + ");'>" +
                        "<div style='float: left;padding-top: 5px; padding-left: 1px;'>" +
                        "<img src='" + (this._CenterLeftMenu.CollapseIcon == string.Empty ? _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.GetWebResourceUrl("Collapse.gif")) : _CenterLeftMenu.ResolveClientUrl(this._CenterLeftMenu.CollapseIcon)) + "' />" +
                        "</div><div style='float: left;font-size: 14px; font-weight: bold;padding-top: 8px; padding-left: 0px;'>" +
                        rm.GetString("Manage_CenterLeftMenu_Designer_DemoTitle") + "</div>" +
                        "</div></div>";
                }
            }
            catch(Exception ex)
            {
                // Any failure in the data pass or the rendering returns the exception text as the
                // preview instead of propagating.
                str = ex.ToString();
            }
            return str;
        }
        /// <summary>
        /// Both change hooks pass the event straight to DataBoundControlDesigner with no handling
        /// of their own.
        /// </summary>
        public override void OnComponentChanging(Object sender, ComponentChangingEventArgs ce)
        {
            base.OnComponentChanging(sender, ce);
        }
        public override void OnComponentChanged(Object sender, ComponentChangedEventArgs ce)
        {
            base.OnComponentChanged(sender, ce);
        }
    }
}

namespace BrisaVik.SDK.Web.Controls.Manage
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using BrisaVik.SDK.Web.ComponentModel.Design;
    using System.Web;

    [SRDescription("Manage_Copyright", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
    [Designer(typeof(CopyrightDesigner))]
    [ToolboxData("<{0}:Copyright runat=server height=51px width=100%></{0}:Copyright>")]
    [ToolboxItemFilter("BrisaVik.SDK.Web.Controls.Manage", ToolboxItemFilterType.Custom)]
    public class Copyright : CompositeControl, INamingContainer, ICompositeControlDesignerAccessor
    {
        #region -- 数据绑定模块 --

        /// <summary>
        /// Set from markup as inner default content; CreateControlHierarchy replaces a null value
        /// and keeps the replacement.
        /// </summary>
        private ITemplate _contentTemplate = null;      //模板

        #endregion

        #region -- 属性模块 --

        /// <summary>
        /// 背景图片路径
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue("")]
        [SRDescription("Manage_Copyright_BackImage", typeof(BrisaVik.SDK.Web.Controls.Properties.Resources))]
        [Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Appearance")]
        public string BackImage
        {
            get
            {
                object val = ViewState["BackImage"];
                if (val == null)
                    return string.Empty;
                else
                    return (string)val;
            }
            set
            {
                ViewState["BackImage"] = value;
            }
        }

        /// <summary>
        /// 自定义版权声明区块
        /// </summary>
        [Browsable(false)]
        [TemplateContainer(typeof(Copyright))]
        [Description("")]
        [DefaultValue(typeof(ITemplate), null)]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public ITemplate ContentTemplate
        {
            get
            {
                return _contentTemplate;
            }
            set
            {
                _contentTemplate = value;
            }
        }

        /// <summary>
        /// HtmlTextWriterTag
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// TagName
        /// </summary>
        protected override string TagName
        {
            get { return "div"; }
        }
        #endregion

        #region -- 方法模块 --

        protected override void AddAttributesToRender(HtmlTextWriter w)
        {
            base.AddAttributesToRender(w);
        }

        protected override void CreateChildControls()
        {
            // Clearing before instantiating keeps content from doubling when children are rebuilt.
            // Clearing child view state afterwards drops state held for the children.
            this.Controls.Clear();
            //根据匹配的模板生成内部控件
            CreateControlHierarchy();
            //清除试图状态
            ClearChildViewState();
        }

        /// <summary>
        /// 根据模板生成内部控件
        /// </summary>
        protected virtual void CreateControlHierarchy()
        {
            // The replacement is stored, so later rebuilds reuse the same default template.
            if (_contentTemplate == null)
            {
                _contentTemplate = new DefaultEmptyTemplate();
            }
            //设置模板控件
            _contentTemplate.InstantiateIn(this);
        }

        public virtual string GetWebResourceUrl(string resourceUrl)
        {
            if (Page == null)
            {
                return string.Empty;
            }
            if (Page.ClientScript == null)
            {
                return string.Empty;
            }
            return Page.ClientScript.GetWebResourceUrl(typeof(Copyright),
                "BrisaVik.SDK.Web.Controls.Manage.Copyright.Images." + resourceUrl);
        }

        #endregion

        #region -- 事件模块 --

        void ICompositeControlDesignerAccessor.RecreateChildControls()
        {
            // Resetting the flag forces EnsureChildControls to rebuild the template content for
            // the designer.
            ChildControlsCreated = false;
            EnsureChildControls();
        }

        /// <summary>
        /// 版权声明区域
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            Style["overflow"] = "hidden";
            Style["background-position"] = "center";
            Style["background-repeat"] = "no-repeat";
            if (string.IsNullOrEmpty(BackImage))
            {
                Style["background-image"] = "url(" + ResolveClientUrl(GetWebResourceUrl("Copyright.gif")) + ")";
            }
            else
            {
                Style["background-image"] = "url(" + ResolveClientUrl(BackImage) + ")";
            }
            base.OnPreRender(e);
        }

        /// <summary>
        /// 渲染控件
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            //自动生成的内部控件
            EnsureChildControls();

            if (Page != null)
            {
                // Throws when the control is not inside a form with runat=server.
                Page.VerifyRenderingInServerForm(this);
            }
            base.Render(writer);
        }
        #endregion

    }
}

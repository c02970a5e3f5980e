namespace BrisaVik.SDK.Web.Controls.Manage {
    using System;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.Design;
    using System.ComponentModel.Design;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;

    internal class CopyrightDesigner : CompositeControlDesigner {
        private Copyright _Copyright;

        /// <summary>
        /// Built anew on each get. It holds one group named ContentTemplate, with a definition
        /// bound to the component's ContentTemplate property. The false argument allows plain
        /// markup in the template, not only server controls.
        /// </summary>
        public override TemplateGroupCollection TemplateGroups {
            get {
                TemplateGroupCollection collection = new TemplateGroupCollection();
                TemplateGroup group;
                TemplateDefinition template;
                Copyright compositeControl = (Copyright)base.Component;
                group = new TemplateGroup("ContentTemplate");
                template = new TemplateDefinition(this, "ContentTemplate", compositeControl, "ContentTemplate", false);
                group.AddTemplateDefinition(template);
                collection.Add(group);
                return collection;
            }
        }

        /// <summary>
        /// The typed reference is used by GetDesignTimeHtml. The TemplateEditing view flag lets the
        /// designer switch into template-editing view.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent Component) {
            base.Initialize(Component);
            _Copyright = (Copyright)Component;
            base.SetViewFlags(System.Web.UI.Design.ViewFlags.TemplateEditing, true);
        }

        public override string GetDesignTimeHtml() {
            // The preview styles go on the component itself, so its own style is put back after
            // rendering; otherwise saving the page would write them into the markup.
            string style = this._Copyright.Style.Value;
            try {
                // Builds the composite's children, so RenderControl shows the template content in
                // the preview.
                base.CreateChildControls();

                this._Copyright.Style["overflow"] = "hidden";

                this._Copyright.Style["background-position"] = "center";
                this._Copyright.Style["background-repeat"] = "no-repeat";

                if (string.IsNullOrEmpty(this._Copyright.BackImage)) {
                    this._Copyright.Style["background-image"] = "url(" + this._Copyright.ResolveClientUrl(this._Copyright.GetWebResourceUrl("Copyright.gif")) + ")";
                } else {
                    this._Copyright.Style["background-image"] = "url(" + this._Copyright.ResolveClientUrl(this._Copyright.BackImage) + ")";
                }

                System.IO.StringWriter sw = new System.IO.StringWriter();
                System.Web.UI.HtmlTextWriter tw = new System.Web.UI.HtmlTextWriter(sw);

                this._Copyright.RenderControl(tw);

                return sw.ToString();
            } catch (Exception ex) {
                // Returns the exception text as the preview HTML, so the designer shows the error
                // instead of failing to draw the control.
                return ex.ToString();
            } finally {
                this._Copyright.Style.Value = style;
            }
        }
    }
}

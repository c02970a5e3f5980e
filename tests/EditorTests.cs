/*
 * Drives the design-time property editors end to end by showing their real WinForms dialogs and
 * drop-downs. The Grid class plays the property grid: it is the context, editor service, site and
 * web project. Once a dialog is shown, it runs the test's User callback against it and hands the
 * dialog result back to the editor. Each test sets User, calls EditValue and checks the returned
 * value plus what the callback saw. The class sits in the WinForms collection, so it does not run
 * in parallel with other tests in that collection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BrisaVik.SDK.Web.ComponentModel.Design;
using Xunit;
using DesignerActionList = BrisaVik.SDK.Web.ComponentModel.Design.DesignerActionList;

namespace BrisaVik.SDK.Web.Tests
{
    [Collection("WinForms")]
    public class EditorTests
    {
        /// <summary>
        /// What the property grid hands an editor: the context, the editor service (which shows the
        /// dialog or drop-down and lets User work it), the control's site and the web project.
        /// </summary>
        class Grid : ITypeDescriptorContext, IWindowsFormsEditorService, ISite, IWebApplication, IProjectItem
        {
            public object Instance { get; set; }
            public PropertyDescriptor PropertyDescriptor { get; set; }
            public Action<Control> User;
            public string Root;
            Form dropDown;

            /// <summary>
            /// Answers a service request with itself when it implements the requested type, which
            /// is how editors find the editor service, site and web application; anything else gets
            /// null.
            /// </summary>
            public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(this) ? this : null; }
            public DialogResult ShowDialog(Form dialog) { return Show(dialog, dialog); }
            public void DropDownControl(Control control)
            {
                // The control is hosted in a form sized to it and removed again in finally, so
                // disposing the form does not dispose the editor's control.
                using (dropDown = new Form { ClientSize = control.Size })
                {
                    dropDown.Controls.Add(control);
                    try { Show(dropDown, control); } finally { dropDown.Controls.Remove(control); }
                }
                dropDown = null;
            }
            DialogResult Show(Form form, Control worked)
            {
                Exception error = null;
                // User runs from the Shown event inside the modal loop, so its exception is stored
                // and rethrown after ShowDialog returns.
                form.Shown += (s, e) =>
                {
                    try { User(worked); } catch (Exception x) { error = x; }
                    // If User set no result, Cancel ends the modal loop so the test cannot hang on
                    // an open dialog.
                    if (form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
                };
                DialogResult result = form.ShowDialog();
                // Capture keeps the original stack trace of an assertion that failed inside User.
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
                return result;
            }
            /// <summary>
            /// Setting a result on the host form ends its ShowDialog, which is how an editor closes
            /// its drop-down; with none open this does nothing.
            /// </summary>
            public void CloseDropDown() { if (dropDown != null) dropDown.DialogResult = DialogResult.OK; }

            public IContainer Container { get { return null; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
            IComponent ISite.Component { get { return null; } }
            /// <summary>
            /// Reports design mode so editors behave as they do in the designer.
            /// </summary>
            bool ISite.DesignMode { get { return true; } }
            string ISite.Name { get; set; }
            public IProjectItem RootProjectItem { get { return this; } }
            public IProjectItem GetProjectItemFromUrl(string appRelativeUrl) { return null; }
            public Configuration OpenWebConfiguration(bool isReadOnly) { return null; }
            public string AppRelativeUrl { get { return "~/"; } }
            public string Name { get { return "site"; } }
            public IProjectItem Parent { get { return null; } }
            /// <summary>
            /// The test's temporary folder is the web project's root, with "~/" as its app-relative
            /// URL.
            /// </summary>
            public string PhysicalPath { get { return Root + "/"; } }
        }

        /// <summary>A click with the mouse, for controls that handle MouseClick or NodeMouseClick.</summary>
        static void Click(Control control, string on = "OnMouseClick", object args = null)
        {
            // Calls the protected handler by reflection as a real click would; the default is a
            // single left click at (1, 1).
            control.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new[] { args ?? new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        [Fact]
        public void Base64EditorShowsTheDecodedTextAndEncodesTheEdit()
        {
            var editor = new Base64StringEditor();
            var grid = new Grid { Instance = new object() };
            string shown = null;
            // The callback records the text the dialog shows, replaces it with Chinese text and
            // submits; the result must be that text in Base64, and the shown text the decoded
            // input.
            grid.User = c => { shown = c.Controls["Content"].Text; c.Controls["Content"].Text = "中文"; ((Button)c.Controls["Submit"]).PerformClick(); };
            Assert.Equal("5Lit5paH", editor.EditValue(grid, grid, "YWJj"));
            Assert.Equal("abc", shown);

            // Clearing the text and submitting yields an empty string.
            grid.User = c => { c.Controls["Content"].Text = ""; ((Button)c.Controls["Submit"]).PerformClick(); };
            Assert.Equal("", editor.EditValue(grid, grid, "YWJj"));
        }

        class Page
        {
            /// <summary>
            /// The separator given to the settings attribute is what the editor splits and joins
            /// the list with.
            /// </summary>
            [SelectedFontsEditor.Settings(";")]
            public string Fonts { get; set; }
            public string Plain { get; set; }
        }

        [Fact]
        public void SelectedFontsEditorAddsPendingFontsAsOneEntryJoinedWithTheSeparator()
        {
            var editor = new SelectedFontsEditor();
            var grid = new Grid { Instance = new Page(), PropertyDescriptor = TypeDescriptor.GetProperties(typeof(Page))["Fonts"] };
            string first = null, second = null;
            string[] shown = null;
            grid.User = f =>
            {
                var fonts = (ListBox)f.Controls["FontList"];
                // The existing value is split on ";" into the list, so "A,B;C" shows as "A,B" and
                // "C".
                shown = ((ListBox)f.Controls["List"]).Items.Cast<string>().ToArray();
                first = (string)fonts.Items[0];
                // The first font entry is read again before the second Add, because the expected
                // result names whatever was first at each Add.
                fonts.SelectedIndex = 0; Click(f.Controls["Add"]);
                second = (string)fonts.Items[0];
                fonts.SelectedIndex = 0; Click(f.Controls["Add"]);
                // AddList joins the pending fonts with "," into one entry placed before the
                // existing ones, giving first,second;A,B;C.
                Click(f.Controls["AddList"]);
                Click(f.Controls["Submit"]);
            };
            object result = editor.EditValue(grid, grid, "A,B;C");
            Assert.Equal(first + "," + second + ";A,B;C", result);
            Assert.Equal(new[] { "A,B", "C" }, shown);

            // Cancel discards the deletion, so the value comes back unchanged.
            grid.User = f => { ((ListBox)f.Controls["List"]).SelectedIndex = 0; Click(f.Controls["Delete"]); Click(f.Controls["Cancel"]); };
            Assert.Equal("A,B;C", editor.EditValue(grid, grid, "A,B;C"));

            grid.PropertyDescriptor = TypeDescriptor.GetProperties(typeof(Page))["Plain"];
            // Without the settings attribute, the editor returns the value without opening a
            // dialog; this throwing callback would fail the test if one appeared.
            grid.User = f => { throw new InvalidOperationException("no dialog without SettingsAttribute"); };
            Assert.Equal("A,B;C", editor.EditValue(grid, grid, "A,B;C"));
        }

        [Fact]
        public void FolderBrowserEditorCreatesAndSelectsTheFolderAndAnswersRelativeToTheRoot()
        {
            // A random folder under the temp path is the site root; it is deleted with everything
            // in it at the end.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // The editor reaches the web project through the control's site, so the panel is
                // sited on the grid.
                var grid = new Grid { Root = root, Instance = new System.Web.UI.WebControls.Panel() };
                ((System.Web.UI.Control)grid.Instance).Site = grid;
                var editor = new FolderBrowserEditor();
                string selected = null;
                grid.User = f =>
                {
                    var tree = (TreeView)f.Controls["FolderBrowser"];
                    selected = tree.SelectedNode.Parent.Text + "/" + tree.SelectedNode.Text;
                    // Clicking folder a under the root node selects it, so Submit answers "~/a".
                    TreeNode a = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
                    Click(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(a, MouseButtons.Left, 1, 0, 0));
                    ((Button)f.Controls["Submit"]).PerformClick();
                };
                // Opening with "~/a/b" creates that folder under the root and preselects it, which
                // the callback records as "a/b".
                Assert.Equal("~/a", editor.EditValue(grid, grid, "~/a/b"));
                Assert.Equal("a/b", selected);
                Assert.True(Directory.Exists(Path.Combine(root, "a", "b")));

                grid.User = f => ((Button)f.Controls["Submit"]).PerformClick();
                Assert.Equal("~/a/b", editor.EditValue(grid, grid, "~/a/b"));

                // The Empty button clears the value to an empty string.
                grid.User = f => ((Button)f.Controls["Empty"]).PerformClick();
                Assert.Equal("", editor.EditValue(grid, grid, "~/a/b"));
            }
            finally { Directory.Delete(root, true); }
        }

        [Theory]
        [InlineData("BrisaVik.SDK.Web.UrlQueryCollectionEditor, BrisaVik.SDK.Web", typeof(UrlQueryItem))]
        [InlineData("BrisaVik.SDK.Web.ControlStateCollectionBaseEditor, BrisaVik.SDK.Web", typeof(ControlStateItemBase))]
        [InlineData("BrisaVik.SDK.Web.Controls.Manage.HeadItemCollectionEditor, BrisaVik.SDK.Web.Controls", typeof(BrisaVik.SDK.Web.Controls.Manage.HeadItem))]
        [InlineData("BrisaVik.SDK.Web.Controls.Manage.LeftMenuTitleCollectionEditor, BrisaVik.SDK.Web.Controls", typeof(BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenuTitle))]
        [InlineData("BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenuButtonCollectionEditor, BrisaVik.SDK.Web.Controls", typeof(BrisaVik.SDK.Web.Controls.Manage.CenterLeftMenuButton))]
        public void CollectionEditorsCreateTheirItemType(string editorType, Type itemType)
        {
            // The grid's collection dialog asks for a new item while it is open, when the editor has the context.
            Type type = Type.GetType(editorType, true);
            // Each editor is built from its assembly-qualified name with typeof(object) as its
            // collection type.
            var editor = (CollectionEditor)Activator.CreateInstance(type, new object[] { typeof(object) });
            Func<string, object[], object> call = (name, args) => type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, args);
            object item = null;
            var grid = new Grid { Instance = new object() };
            // The protected CreateCollectionItemType and CreateInstance are called from inside the
            // open dialog, because only then does the editor have the context.
            grid.User = f => item = call("CreateInstance", new object[] { call("CreateCollectionItemType", new object[0]) });
            editor.EditValue(grid, grid, new System.Collections.ArrayList());
            Assert.IsType(itemType, item);
        }

        class Box : System.Web.UI.WebControls.WebControl
        {
            /// <summary>
            /// Each property's DisplayName, Category and Description are what its action item must
            /// carry.
            /// </summary>
            [DisplayName("标题"), Category("外观"), Description("显示在顶部的文字")]
            public string Title { get; set; }
            [DisplayName("宽度"), Category("布局"), Description("以像素计的宽度")]
            public int Size { get; set; }
        }

        class Actions : DesignerActionList
        {
            public Actions(IComponent component) : base(component) { }
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                var items = new DesignerActionItemCollection();
                this.CreateDesignerActionPropertyItem(items, "Size");
                // Items follow the names given: the single-name call adds Size, the array call
                // adds Title then Size, so Size appears twice.
                this.CreateDesignerActionPropertyItem(items, new[] { "Title", "Size" });
                return items;
            }
        }

        [Fact]
        public void DesignerActionListMakesPropertyItemsFromTheControlsProperties()
        {
            var actions = new Actions(new Box());
            var items = actions.GetSortedActionItems().Cast<DesignerActionPropertyItem>()
                .Select(i => i.MemberName + "|" + i.DisplayName + "|" + i.Category + "|" + i.Description);
            Assert.Equal(new[] { "Size|宽度|布局|以像素计的宽度", "Title|标题|外观|显示在顶部的文字", "Size|宽度|布局|以像素计的宽度" }, items);
            // A PropertyInfoType value the lookup rejects must throw FormatException, both for the
            // list's own component and for a given one.
            Assert.Throws<FormatException>(() => actions.GetPropertyInfo("Title", (PropertyInfoType)9));
            Assert.Throws<FormatException>(() => actions.GetPropertyInfo(new Box(), "Title", (PropertyInfoType)9));
        }
    }
}

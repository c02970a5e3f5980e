/*
 * Drop-down form that shows the web project's folder tree and lets the user choose a folder as a
 * project-relative path. For OnLoad to preselect a node, the SelectedPath setter has to run first.
 * It records the old value for Cancel, creates each segment of the given path under the project
 * root and leaves the deepest created folder's full path in path. OnLoad builds the tree from disk
 * and selects the node whose Tag matches that path. Clicks and the buttons update selectedPath;
 * Submit, Empty, Cancel and a double-click close the drop-down through the editor service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 类:文件夹浏览编辑器表单
    /// </summary>
    internal class FolderBrowserEditorForm : Form
    {
        /// <summary>
        /// Gives the project root's physical path, name and app-relative URL.
        /// </summary>
        IWebApplication iWebApplication;

        /// <summary>
        /// 属性:选取的路径,如果运行环境是Web Form，设置本属性则是设置(Url.Path),或者是一个Url
        /// </summary>
        private string selectedPath;
        /// <summary>
        /// After a pick, the getter returns a path relative to the root with forward slashes, as
        /// built by RelativePath.
        /// </summary>
        public string SelectedPath
        {
            get { return selectedPath; }
            set
            {
                // Kept so that Cancel can restore the value the editor opened with.
                OldSelectedPath = value;
                selectedPath = value;
                //IWebApplication本项目的信息
                PhysicalPath = iWebApplication.RootProjectItem.PhysicalPath.EndsWith(@"\") ?
                                                    iWebApplication.RootProjectItem.PhysicalPath.Remove(iWebApplication.RootProjectItem.PhysicalPath.Length - 1, 1) :
                                                    iWebApplication.RootProjectItem.PhysicalPath;

                //读取目录信息，如果不存在则创建
                DirectoryInfo directoryInfo = Directory.CreateDirectory(PhysicalPath);

                // Each '/'-separated segment is created under the previous folder. For "img/icons"
                // under C:\proj this makes C:\proj\img and then C:\proj\img\icons. A segment that
                // cannot be created stops the walk, so path keeps the last folder that succeeded.
                foreach (string dir in value.Split('/'))
                {
                    try
                    {
                        directoryInfo = Directory.CreateDirectory(directoryInfo.FullName + @"\" + dir);
                    }
                    catch (Exception) { break; }
                    // path holds a full physical path, the same form as the node Tags, which lets
                    // OnLoad match nodes against it.
                    path = directoryInfo.FullName;
                }

            }
        }

        /// <summary>
        /// Used to close the drop-down when the form finishes.
        /// </summary>
        IWindowsFormsEditorService wfes;
        /// <summary>
        /// 构造函数:文件夹浏览编辑器
        /// </summary>
        public FolderBrowserEditorForm(IWebApplication iWebApplication, IWindowsFormsEditorService wfes)
        {
            InitializeComponent();

            this.iWebApplication = iWebApplication;

            this.wfes = wfes;

        }
        /// <summary>
        /// Value captured by the setter for Cancel to restore.
        /// </summary>
        string OldSelectedPath;
        /// <summary>
        /// Full physical path of the folder to preselect, filled only by the SelectedPath setter.
        /// </summary>
        string path;
        /// <summary>
        /// Project root physical path with any trailing backslash removed.
        /// </summary>
        string PhysicalPath;

        private System.ComponentModel.IContainer components;
        private TreeView FolderBrowser;
        private Button Cancel;
        private Button Submit;
        private ImageList imageList;
        private Button Empty;

        /// <summary>
        /// 事件:当FolderBrowserEditorForm.Load事件引发 
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Appends the project name to the caption.
            Text = Text + " [" + iWebApplication.RootProjectItem.Name + "]";

            //读取目录信息，如果不存在则创建
            DirectoryInfo directoryInfo = Directory.CreateDirectory(iWebApplication.RootProjectItem.PhysicalPath);

            //设置父类的目录信息
            TreeNode rootNode = new TreeNode(directoryInfo.Name);
            // The root gets an empty Tag instead of a full path; AfterSelect also maps selecting
            // the root to an empty path.
            rootNode.Tag = string.Empty;
            // Image 0 is the root, 1 a closed folder and 2 an open folder, matching the keys set
            // in InitializeComponent.
            rootNode.ImageIndex = 0; rootNode.SelectedImageIndex = 0; rootNode.StateImageIndex = 0;
            FolderBrowser.Nodes.Add(rootNode);

            //加载目录信息
            LoadDirectoryInfo(directoryInfo, rootNode.Nodes);

            // A path equal to the app-relative URL selects the root and skips the search.
            if (path == iWebApplication.RootProjectItem.AppRelativeUrl)
            {
                FolderBrowser.SelectedNode = FolderBrowser.TopNode;
                return;
            }
            //查找选中指定项
            foreach (TreeNode treeNode in FolderBrowser.Nodes)
            {
                // Only the root sits at the top level, so this loop runs once: it either matches
                // the root's empty Tag or hands the search to SelectedTreeNode over the root's
                // children.
                if (((string)treeNode.Tag).Equals(path, StringComparison.InvariantCultureIgnoreCase))
                {
                    FolderBrowser.SelectedNode = FolderBrowser.TopNode;
                    selectedPath = (string)treeNode.Tag;
                    break;
                }
                else
                {
                    SelectedTreeNode(rootNode.Nodes);
                }
            }
        }

        /// <summary>
        /// 方法:在TreeView中指定SelectedNode
        /// </summary>
        private void SelectedTreeNode(TreeNodeCollection tnc)
        {
            // Depth-first search, ignoring case, for the node whose Tag equals path. A match is
            // selected, expanded and stored as a relative path. The break ends only the current
            // level, so callers keep scanning their later siblings.
            foreach (TreeNode treeNode in tnc)
            {
                if (((string)treeNode.Tag).Equals(path, StringComparison.InvariantCultureIgnoreCase))
                {
                    FolderBrowser.SelectedNode = treeNode;
                    treeNode.Expand();
                    selectedPath = RelativePath(treeNode);
                    break;
                }
                else
                {
                    SelectedTreeNode(treeNode.Nodes);
                }
            }
        }

        /// <summary>
        /// Recursively adds one node per subfolder, tagged with its full path; the whole tree is
        /// read from disk before the form shows.
        /// </summary>
        private void LoadDirectoryInfo(DirectoryInfo info, TreeNodeCollection tnc)
        {
            foreach (DirectoryInfo directoryInfo in info.GetDirectories())
            {
                TreeNode treeNode = new TreeNode(directoryInfo.Name);
                treeNode.Tag = directoryInfo.FullName;
                treeNode.ImageIndex = 1; treeNode.SelectedImageIndex = 1; treeNode.StateImageIndex = 1;
                tnc.Add(treeNode);
                LoadDirectoryInfo(directoryInfo, treeNode.Nodes);
            }
        }
        /// <summary>
        /// 事件:取消按钮【关闭编辑器，返回原来的值】
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Restores the value captured by the SelectedPath setter.
            selectedPath = OldSelectedPath;
            DialogResult = DialogResult.Cancel;
            wfes.CloseDropDown();
        }
        /// <summary>
        /// 事件:确定按钮【关闭编辑器,返回选择的文件夹】
        /// </summary>
        private void Submit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            wfes.CloseDropDown();
        }
        /// <summary>
        /// 点击节点
        /// </summary>
        private void FolderBrowser_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A single click only records the choice; the drop-down stays open until a button is
            // pressed or a node is double-clicked.
            selectedPath = RelativePath(e.Node);
        }

        /// <summary>
        /// 方法:节点的项目相对路径
        /// </summary>
        private string RelativePath(TreeNode node)
        {
            // Strips the root physical path and turns backslashes into slashes: with root C:\site\
            // and Tag C:\site\img\logo the result is "img/logo".
            return node.Tag.ToString().Replace(iWebApplication.RootProjectItem.PhysicalPath, "").Replace(@"\", "/");
        }
        /// <summary>
        /// 事件:结点双击
        /// </summary>
        private void FolderBrowser_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectedPath = RelativePath(e.Node);
            DialogResult = DialogResult.OK;
            wfes.CloseDropDown();
        }
        /// <summary>
        /// 事件:结点折叠之后发生
        /// </summary>
        private void FolderBrowser_AfterCollapse(object sender, TreeViewEventArgs e)
        {

        }
        /// <summary>
        /// 事件:结点展开之后发生
        /// </summary>
        private void FolderBrowser_AfterExpand(object sender, TreeViewEventArgs e)
        {

        }
        /// <summary>
        /// 事件:节点展开之前发生 
        /// </summary>
        private void FolderBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Every node except the root switches to the open-folder image; BeforeCollapse
            // switches it back.
            if (e.Node != FolderBrowser.TopNode)
            {
                e.Node.ImageIndex = 2;
            }
        }
        /// <summary>
        /// 事件:节点折叠之前发生 
        /// </summary>
        private void FolderBrowser_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node != FolderBrowser.TopNode)
            {
                e.Node.ImageIndex = 1;
            }
        }
        private void FolderBrowser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting the root, by mouse or keyboard, clears the path.
            if (e.Node == FolderBrowser.TopNode)
                selectedPath = string.Empty;
        }
        private void FolderBrowser_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

        }
        /// <summary>
        /// 事件:清空选中的文件夹
        /// </summary>
        private void Empty_Click(object sender, EventArgs e)
        {
            // Returns an empty path with OK, unlike Cancel, which restores the old value.
            selectedPath = string.Empty;
            DialogResult = DialogResult.OK;
            wfes.CloseDropDown();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderBrowserEditorForm));
            this.FolderBrowser = new TreeView();
            this.imageList = new ImageList(this.components);
            this.Cancel = new Button();
            this.Submit = new Button();
            this.Empty = new Button();
            this.SuspendLayout();
            // 
            // FolderBrowser
            // 
            resources.ApplyResources(this.FolderBrowser, "FolderBrowser");
            this.FolderBrowser.ImageList = this.imageList;
            this.FolderBrowser.Name = "FolderBrowser";
            this.FolderBrowser.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.FolderBrowser_NodeMouseDoubleClick);
            this.FolderBrowser.AfterCollapse += new TreeViewEventHandler(this.FolderBrowser_AfterCollapse);
            this.FolderBrowser.BeforeExpand += new TreeViewCancelEventHandler(this.FolderBrowser_BeforeExpand);
            this.FolderBrowser.BeforeCollapse += new TreeViewCancelEventHandler(this.FolderBrowser_BeforeCollapse);
            this.FolderBrowser.AfterSelect += new TreeViewEventHandler(this.FolderBrowser_AfterSelect);
            this.FolderBrowser.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.FolderBrowser_NodeMouseClick);
            this.FolderBrowser.BeforeSelect += new TreeViewCancelEventHandler(this.FolderBrowser_BeforeSelect);
            this.FolderBrowser.AfterExpand += new TreeViewEventHandler(this.FolderBrowser_AfterExpand);
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "vs.png");
            this.imageList.Images.SetKeyName(1, "Directory.png");
            this.imageList.Images.SetKeyName(2, "OpenDirectory.png");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Cursor = Cursors.Hand;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // Submit
            // 
            resources.ApplyResources(this.Submit, "Submit");
            this.Submit.Cursor = Cursors.Hand;
            this.Submit.Name = "Submit";
            this.Submit.UseVisualStyleBackColor = true;
            this.Submit.Click += new EventHandler(this.Submit_Click);
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            this.Empty.UseVisualStyleBackColor = true;
            this.Empty.Click += new EventHandler(this.Empty_Click);
            // 
            // FolderBrowserEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Empty);
            this.Controls.Add(this.Submit);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.FolderBrowser);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FolderBrowserEditorForm";
            this.ResumeLayout(false);
        }
        
    }
}

/*
 * A multiline text box with Submit and Cancel buttons that closes itself through the
 * IWindowsFormsEditorService stored in wfes. Setting Value fills the box and records the text as
 * both the current and the original value, and every edit in the box copies its text into the
 * current value. Submit closes the drop-down and leaves the edited text in Value. Cancel first
 * restores the original text, so a caller reading Value after the drop-down closes gets either the
 * edit or the starting text. wfes must be assigned before either button is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Windows.Forms.Design;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 描述网页中文本框编辑控件。
    /// </summary>
    public partial class Base64StringEditorControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 表示服务的接口，IWindowsFormsEditorService 提供了将一个用户界面 (UI) 模式的窗体作为模式或非模式对话框显示的方式。
        /// </summary>
        public IWindowsFormsEditorService wfes;
        /// <summary>
        /// Text returned by Value; it follows every change in the text box through
        /// Content_TextChanged.
        /// </summary>
        private string NewValue;
        /// <summary>
        /// Text as last set through Value, kept so Cancel can undo edits.
        /// </summary>
        private string OldValue;

        /// <summary>
        /// 初始化<see cref="BrisaVik.SDK.Web.ComponentModel.Design.Base64StringEditorControl"/>类的新实例。
        /// </summary>
        public Base64StringEditorControl()
        {
            InitializeComponent();
        }

        private void Submit_Click(object sender, EventArgs e)
        {
            wfes.CloseDropDown();
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Restoring before closing means Value reads the original text once the drop-down
            // returns.
            this.NewValue = OldValue;
            wfes.CloseDropDown();
        }

        /// <summary>
        /// 获取或设置编辑器文本。
        /// </summary>
        public string Value
        {
            get
            {
                return NewValue;
            }
            set
            {
                NewValue = value;
                // Both copies start equal, so Cancel with no edits returns the same text.
                OldValue = value;
                // Setting Text raises TextChanged, which writes the same value into NewValue
                // again.
                Content.Text = value;
            }
        }
        private void Content_TextChanged(object sender, EventArgs e)
        {
            this.NewValue = this.Content.Text;
        }
        /// <summary>
        /// 释放此<see cref="BrisaVik.SDK.Web.ComponentModel.Design.Base64StringEditorControl"/>类使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果为 true 则释放托管和非托管资源；如果为 false 则仅释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#region 最低权限
namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    partial class Base64StringEditorControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Submit;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.TextBox Content;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Submit = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Content = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Submit
            // 
            this.Submit.Location = new System.Drawing.Point(3, 262);
            this.Submit.Name = "Submit";
            this.Submit.Size = new System.Drawing.Size(75, 23);
            this.Submit.TabIndex = 0;
            this.Submit.Text = "提交";
            this.Submit.UseVisualStyleBackColor = true;
            this.Submit.Click += new System.EventHandler(this.Submit_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(84, 262);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "取消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Content
            // 
            this.Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Content.Location = new System.Drawing.Point(3, 3);
            this.Content.Multiline = true;
            this.Content.Name = "Content";
            this.Content.Size = new System.Drawing.Size(341, 253);
            this.Content.TabIndex = 2;
            this.Content.TextChanged += new System.EventHandler(this.Content_TextChanged);
            // 
            // Base64StringEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Content);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Submit);
            this.Name = "HtmlEncodeEditorControl";
            this.Size = new System.Drawing.Size(347, 288);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
#endregion

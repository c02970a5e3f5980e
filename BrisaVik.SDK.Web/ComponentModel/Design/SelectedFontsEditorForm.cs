/*
 * A dialog for building a list of font entries. On load, every installed font family name fills
 * FontList. Add and Return move the selected name between FontList and NewList. AddList joins all
 * of NewList with commas into one entry and places it at the top of List, unless List already
 * holds that exact entry. Value loads List from a string array; Submit copies List back into Value
 * and closes with OK, while Cancel closes without changing Value. Delete or the Delete key removes
 * the selected entry from List, and the form fades to quarter opacity while inactive.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    internal partial class SelectedFontsEditorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Array as given to the Value setter.
        /// </summary>
        private string[] OldValue;
        /// <summary>
        /// Returned by Value; replaced only when Submit is clicked.
        /// </summary>
        private string[] NewValue;
        private string separator;

        /// <summary>
        /// 初始化<see cref="BrisaVik.SDK.Web.ComponentModel.Design.SelectedFontsEditorForm"/>类的新实例。
        /// </summary>
        public SelectedFontsEditorForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 获取/设置已选择列表的值。
        /// </summary>
        public string[] Value
        {
            get { return NewValue; }
            set
            {
                NewValue = value;
                OldValue = value;
                this.List.Items.Clear();
                // Value must not be null here; SelectedFontsEditor passes an empty array in place
                // of a null value.
                foreach (string item in NewValue)
                {
                    this.List.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// 设置多属性间的分隔符。
        /// </summary>
        public string Separator
        {
            set { this.separator = value; }
        }

        private void Cancel_MouseClick(object sender, MouseEventArgs e)//取消
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Submit_MouseClick(object sender, MouseEventArgs e)//确定
        {
            // List order is kept, so the top entry of the list is the first element of the array.
            string[] strList = new string[this.List.Items.Count];
            for (int i = 0; i < this.List.Items.Count; i++)
            {
                strList[i] = (string)this.List.Items[i];
            }
            NewValue = strList;
            // This becomes the result of ShowDialog, and SelectedFontsEditor joins Value only when
            // it is OK.
            DialogResult = DialogResult.OK;
            this.Close(); 
        }

        private void Clear_MouseClick(object sender, MouseEventArgs e)//清除
        {
            // Every picked font goes back to FontList, appended after the fonts still there rather
            // than at its former position.
            this.FontList.Items.AddRange(this.NewList.Items);
            this.NewList.Items.Clear();
        }

        private void AddList_MouseClick(object sender, MouseEventArgs e)//添加到已选择
        {
            // Nothing happens when NewList is empty.
            if (this.NewList.Items.Count>0)
            {
                string entry = string.Empty;
                int position = 1;
                foreach (string item in this.NewList.Items)
                {
                    // position counts from 1, so the last item is the one where position equals
                    // Count and gets no trailing comma; ["Arial","SimSun"] gives "Arial,SimSun".
                    if (position.Equals(this.NewList.Items.Count))
                    {
                        entry += item;
                    }
                    else
                    {
                        entry = entry + item + ",";
                    }
                    position++;
                }

                #region 去掉重复的项
                bool isDuplicate = false;
                foreach (string item in this.List.Items)
                {
                    // The comparison is exact and case-sensitive, and order matters:
                    // "Arial,SimSun" and "SimSun,Arial" count as different entries.
                    if (item.Equals(entry))
                    {
                        isDuplicate = true;
                        break;
                    }
                }
                #endregion 

                // On a duplicate, NewList is left as it is, so the picked fonts stay in place.
                if (!isDuplicate)
                {
                    // New entries go to the top of List.
                    this.List.Items.Insert(0, entry);
                    this.NewList.Items.Clear();
                }
            }
        }
        private void Return_MouseClick(object sender, MouseEventArgs e)//返还字体
        {
            if (this.NewList.SelectedIndex != -1)//如果有被选的项，-1表示没有选择
            {
                this.FontList.Items.Add(this.NewList.SelectedItem);//将已选择的对象添加到字体的列表当中
                this.NewList.Items.RemoveAt(this.NewList.SelectedIndex);//将添加后的字体对象从已选择列表移除
            }
        }

        private void Add_MouseClick(object sender, MouseEventArgs e)//添加字体
        {
            if (this.FontList.SelectedIndex != -1) //如果有被选的项，-1表示没有选择
            {
                this.NewList.Items.Add(this.FontList.SelectedItem);//将字体的列表当中的选择添加已选择列表当中
                this.FontList.Items.RemoveAt(this.FontList.SelectedIndex);//将添加到已选择列表中的字体选项从字体列表移除
            }
        }

        private void List_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void FontList_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void NewList_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Runs each time the form loads; fonts already used in List entries are still listed.
        /// </summary>
        private void SelectedFontsEditorForm_Load(object sender, System.EventArgs e)//窗体载入事件
        {
            // The font collection is disposed once the names are copied into FontList.
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily item in fonts.Families)
                {
                    this.FontList.Items.Add(item.Name);
                }
            }
        }

        private void SelectedFontsEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void List_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ListBox listbox = sender as ListBox;
            // Works on whichever list box raised the event, here List. SelectedIndex is -1 when
            // nothing is selected, and the >= 0 check skips that case.
            if (e.KeyCode == Keys.Delete && listbox.SelectedIndex >= 0)
            {
                listbox.Items.RemoveAt(listbox.SelectedIndex);
            }
        }

        private void Delete_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.List.SelectedIndex != -1)
            {
                this.List.Items.RemoveAt(this.List.SelectedIndex);
            }
        }

        /// <summary>
        /// Opacity drops to 0.25 while another window is active, and Activated sets it back to 1.
        /// </summary>
        private void SelectedFontsEditorForm_Deactivate(object sender, System.EventArgs e)
        {
            this.Opacity = 0.25;
        }

        private void SelectedFontsEditorForm_Activated(object sender, System.EventArgs e)
        {
            this.Opacity = 1;
        }
    }
}
#region 最低权限
namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    partial class SelectedFontsEditorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;

        #region  Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedFontsEditorForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Add = new System.Windows.Forms.Button();
            this.List = new System.Windows.Forms.ListBox();
            this.FontList = new System.Windows.Forms.ListBox();
            this.NewList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Return = new System.Windows.Forms.Button();
            this.Clear = new System.Windows.Forms.Button();
            this.Submit = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.AddList = new System.Windows.Forms.Button();
            this.Delete = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Add
            // 
            this.Add.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Add, "Add");
            this.Add.Name = "Add";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Add_MouseClick);
            // 
            // List
            // 
            this.List.FormattingEnabled = true;
            resources.ApplyResources(this.List, "List");
            this.List.Name = "List";
            this.List.SelectedIndexChanged += new System.EventHandler(this.List_SelectedIndexChanged);
            this.List.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.List_PreviewKeyDown);
            // 
            // FontList
            // 
            this.FontList.FormattingEnabled = true;
            resources.ApplyResources(this.FontList, "FontList");
            this.FontList.Name = "FontList";
            this.FontList.SelectedIndexChanged += new System.EventHandler(this.FontList_SelectedIndexChanged);
            // 
            // NewList
            // 
            this.NewList.FormattingEnabled = true;
            resources.ApplyResources(this.NewList, "NewList");
            this.NewList.Name = "NewList";
            this.NewList.SelectedIndexChanged += new System.EventHandler(this.NewList_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Return
            // 
            this.Return.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Return, "Return");
            this.Return.Name = "Return";
            this.Return.UseVisualStyleBackColor = true;
            this.Return.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Return_MouseClick);
            // 
            // Clear
            // 
            this.Clear.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Clear, "Clear");
            this.Clear.Name = "Clear";
            this.Clear.UseVisualStyleBackColor = true;
            this.Clear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Clear_MouseClick);
            // 
            // Submit
            // 
            this.Submit.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Submit, "Submit");
            this.Submit.Name = "Submit";
            this.Submit.UseVisualStyleBackColor = true;
            this.Submit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Submit_MouseClick);
            // 
            // Cancel
            // 
            this.Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Cancel_MouseClick);
            // 
            // AddList
            // 
            this.AddList.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.AddList, "AddList");
            this.AddList.Name = "AddList";
            this.AddList.UseVisualStyleBackColor = true;
            this.AddList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AddList_MouseClick);
            // 
            // Delete
            // 
            this.Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Delete, "Delete");
            this.Delete.Name = "Delete";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Delete_MouseClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // SelectedFontsEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Delete);
            this.Controls.Add(this.AddList);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Submit);
            this.Controls.Add(this.Clear);
            this.Controls.Add(this.Return);
            this.Controls.Add(this.Add);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NewList);
            this.Controls.Add(this.FontList);
            this.Controls.Add(this.List);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectedFontsEditorForm";
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.SelectedFontsEditorForm_Deactivate);
            this.Load += new System.EventHandler(this.SelectedFontsEditorForm_Load);
            this.Activated += new System.EventHandler(this.SelectedFontsEditorForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectedFontsEditorForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button Return;
        private System.Windows.Forms.Button Clear;
        private System.Windows.Forms.Button Submit;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button AddList;
        private System.Windows.Forms.Button Delete;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.ListBox List;
        private System.Windows.Forms.ListBox FontList;
        private System.Windows.Forms.ListBox NewList;
        private System.Windows.Forms.Label label1;
    }
}
#endregion

/*
 * Collection editor for menu titles that edits CenterLeftMenuTitle items in a modal dialog, one
 * item at a time.
 */
using System;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Drawing.Design;
using BrisaVik.SDK.Web.Controls.Manage;

namespace BrisaVik.SDK.Web.Controls.Manage
{
	class LeftMenuTitleCollectionEditor : CollectionEditor
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="type"></param>
		public LeftMenuTitleCollectionEditor(Type type) : base(type) { }
		/// <summary>
		/// Only one item can be selected in the editor at a time.
		/// </summary>
		protected override bool CanSelectMultipleInstances()
		{
			return false;
		}

		protected override bool CanRemoveInstance(object value)
		{
			return true;
		}

		protected override Type CreateCollectionItemType()
		{
			return typeof(CenterLeftMenuTitle);
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Without a context the base class chooses the style; with one, the editor opens as a
			// modal dialog.
			return (context == null) ? base.GetEditStyle(context) : UITypeEditorEditStyle.Modal;
		}

		protected override object CreateInstance(System.Type itemType)
		{
			CenterLeftMenuTitle title = base.CreateInstance(itemType) as CenterLeftMenuTitle;
			// A new title's Text starts as its ID, so the new entry has a label as soon as it is
			// created.
			title.Text = title.ID;
			return title;
		}
	}
}

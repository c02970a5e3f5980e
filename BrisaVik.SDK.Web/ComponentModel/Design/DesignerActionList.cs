/*
 * Base class for smart-tag action lists. It reads a component's property metadata through
 * TypeDescriptor and writes property values back. The display name, category and description of a
 * named property are looked up and packed into DesignerActionPropertyItem entries, one at a time
 * or for an array of names. The setters change values through the property descriptor and then ask
 * the DesignerActionUIService, fetched in the constructor, to refresh the panel of the component
 * passed in.
 */
using System;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.ComponentModel;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 类:设计器操作列表
    /// </summary>
    public abstract class DesignerActionList : System.ComponentModel.Design.DesignerActionList
    {
        protected DesignerActionUIService UIService;
        private object Control;

        /// <summary>
        /// 构造函数:设计器操作列表
        /// </summary>
        public DesignerActionList(IComponent component)
            : base(component)
        {
            Control = component;
            // GetService can return null, and both SetProperty overloads then fail when they call
            // Refresh on it.
            UIService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        #region 获取属性信息
        /// <summary>
        /// 得到属性信息
        /// </summary>
        public string GetPropertyInfo(object Class, string propertyName, PropertyInfoType Type)
        {
            // An unknown propertyName gives a null descriptor, so the property reads in the switch
            // throw NullReferenceException.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(Class)[propertyName];
            string Result = string.Empty;
            switch (Type)
            {
                case PropertyInfoType.DisplayName:
                    Result = pd.DisplayName;
                    break;
                case PropertyInfoType.Description:
                    Result = pd.Description;
                    break;
                case PropertyInfoType.Category:
                    Result = pd.Category;
                    break;
                default:
                    // Only the DisplayName, Description and Category cases are handled; any other
                    // PropertyInfoType value raises FormatException.
                    throw new FormatException("BrisaVik.SDK.Web.ComponentModel.Design.DesignerActionList{GetPropertyInfo >> PropertyInfoType Type：Exception}");
            }
            return Result;
        }
        /// <summary>
        /// Same lookup as the overload above, but against the list's Component; the Control field
        /// copied in the constructor is used only for the null check.
        /// </summary>
        public string GetPropertyInfo(string propertyName, PropertyInfoType Type)
        {
            if (Control == null)
            {
                throw new FormatException("BrisaVik.SDK.Web.ComponentModel.Design.DesignerActionList{GetPropertyInfo >> Control null：FormatException}");
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(Component)[propertyName];
            string Result = string.Empty;
            switch (Type)
            {
                case PropertyInfoType.DisplayName:
                    Result = pd.DisplayName;
                    break;
                case PropertyInfoType.Description:
                    Result = pd.Description;
                    break;
                case PropertyInfoType.Category:
                    Result = pd.Category;
                    break;
                default:
                    throw new FormatException("BrisaVik.SDK.Web.ComponentModel.Design.DesignerActionList{GetPropertyInfo >> PropertyInfoType Type：FormatException}");
            }
            return Result;
        }
        #endregion

        #region 设置属性信息
        /// <summary>
        /// 设置属性信息：为当前指定属性设置属性值
        /// </summary>
        public void SetProperty(string propertyName, object value)
        {
            // The value is written through the descriptor and not assigned directly, and then the
            // smart-tag panel of Component is refreshed so it shows the new value.
            TypeDescriptor.GetProperties(Component)[propertyName].SetValue(Component, value);
            UIService.Refresh(Component);
        }
        /// <summary>
        /// 设置属性信息：设置指定属性的属性信息
        /// </summary>
        public void SetProperty(object Class, string propertyName, object value)
        {
            TypeDescriptor.GetProperties(Class)[propertyName].SetValue(Class, value);
            // The refresh still targets Component, not Class.
            UIService.Refresh(Component);
        }
        #endregion

        #region 获取操作属性项
        /// <summary>
        /// 操作属性项：返回设计器操作属性项
        /// </summary>
        public DesignerActionPropertyItem GetPropertyInfo(string propertyName)
        {
            // The item is keyed by propertyName, and the looked-up display name, category and
            // description are passed in the order the DesignerActionPropertyItem constructor takes
            // them.
            return new DesignerActionPropertyItem(
                 propertyName,
                 this.GetPropertyInfo(propertyName, PropertyInfoType.DisplayName),
                 this.GetPropertyInfo(propertyName, PropertyInfoType.Category),
                 this.GetPropertyInfo(propertyName, PropertyInfoType.Description)
                );
        }

        /// <summary>
        /// 操作属性项：返回设计器操作属性项
        /// </summary>
        public DesignerActionPropertyItem[] GetPropertyInfo(string[] propertyName)
        {
            // Output keeps the order of the input names; an empty array gives an empty result, and
            // a null array throws at Length.
            DesignerActionPropertyItem[] propertyItems = new DesignerActionPropertyItem[propertyName.Length];
            for (int i = 0; i < propertyName.Length; i++)
            {
                propertyItems[i] = GetPropertyInfo(propertyName[i]);
            }
            return propertyItems;
        }
        #endregion
        
    }

}

/*
 * Class-level attribute that carries a design-time width and height as pixel Unit values, read
 * back through Width and Height. It is allowed once per class and is inherited by subclasses.
 */
using System;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI;
using System.Web.UI.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ComponentModel.Design.Data;

namespace BrisaVik.SDK.Web.ComponentModel
{
    /// <summary>
    /// 特性:设计时大小布局 
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class DesignSizeLayoutAttribute : Attribute
    {
        private Unit width;
        private Unit height;
        ///<summary>
        ///<para>构造函数</para>
        ///<para>参数1:宽</para>
        ///<para>参数2:高</para>
        ///</summary>
        public DesignSizeLayoutAttribute(int width, int height)
        {
            // Negative sizes are clamped to zero, so (-5, 40) is stored as 0px by 40px.
            this.width = Unit.Pixel(width < 0 ? 0 : width);
            this.height = Unit.Pixel(height < 0 ? 0 : height);
        }
        
        /// <summary>
        /// 属性:宽
        /// </summary>
        public Unit Width
        {
            get
            {
                return this.width;
            }
        }
        
        /// <summary>
        /// 属性:高
        /// </summary>
        public Unit Height
        {
            get
            {
                return this.height;
            }
        }

    }

}

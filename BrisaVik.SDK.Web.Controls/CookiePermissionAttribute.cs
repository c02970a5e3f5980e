using System;

namespace BrisaVik.SDK.Web.Controls
{
    /// <summary>
    /// 控件使用訪問 Cookie 的屬性(Properties)的時需要的訪問權限
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class CookiePermissionAttribute : Attribute
    {
        /// <summary>
        /// Defaults to true, so a property marked with the parameterless attribute requires the
        /// host check. Pass false, or set the named property to false, to skip it.
        /// </summary>
        private bool _DemandEnvironmentPermissions = true;

        /// <summary>
        /// 控件使用訪問 Cookie 的屬性 (Properties) 的時需要的訪問權限
        /// </summary>
        public CookiePermissionAttribute()
        { }

        /// <summary>
        /// 控件使用訪問 Cookie 的屬性 (Properties) 的時需要的訪問權限
        /// </summary>
        /// <param name="DemandEnvironmentPermissions"></param>
        public CookiePermissionAttribute(bool DemandEnvironmentPermissions)
        {
            _DemandEnvironmentPermissions = DemandEnvironmentPermissions;
        }

        /// <summary>
        /// 測試 Cookie 讀寫操作的宿主環境中的操作權限，True 需要訪問權限，False 為不需要驗證
        /// </summary>
        public bool DemandEnvironmentPermissions
        {
            set
            {
                _DemandEnvironmentPermissions = value;
            }
            get
            {
                return _DemandEnvironmentPermissions;
            }
        }
    }
}

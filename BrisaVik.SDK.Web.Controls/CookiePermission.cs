namespace BrisaVik.SDK.Web.Controls
{
    /// <summary>
    /// 表示操作時的環境是否有足夠的權限操作 Cookies 屬性
    /// </summary>
    public static class CookiePermission
    {
        /// <summary>
        /// Inside a request the login status of the GSC page checked is kept in that request's
        /// HttpContext.Items under this key, so one user's sign-in never reaches another request.
        /// </summary>
        private static readonly object m_DemandEnvironmentPermissionsKey = new object();

        /// <summary>
        /// Outside any request (no HttpContext) the status is kept here. It is false until
        /// Demand(Page) sets it, and after that it holds the login status of the last GSC page
        /// checked.
        /// </summary>
        private static bool m_DemandEnvironmentPermissions;

        /// <summary>
        /// 驗證使用權利，返回值表示是否已經通過宿主環境驗證使用者有操作 Cookie 的權限，True 為有操作權限，False 為無操作權限，操作結果與性質(Properties)絕緣
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool Demand(CookiePermissionAttribute p)
        {
            // A null attribute throws NullReferenceException here.
            return ((Demand(p.DemandEnvironmentPermissions)));
        }

        /// <summary>
        /// 驗證使用權利，返回值表示是否已經通過宿主環境驗證使用者有操作 Cookie 的權限，True 為有操作權限，False 為無操作權限，操作結果與性質(Properties)絕緣
        /// </summary>
        /// <param name="DemandEnvironmentPermissions"></param>
        /// <returns></returns>
        public static bool Demand(bool DemandEnvironmentPermissions)
        {
                //什麼都不用驗證的情況下
                if (!DemandEnvironmentPermissions)
                    return true;

                //請求環境權限驗證
                System.Web.HttpContext context = System.Web.HttpContext.Current;
                if (context == null ? m_DemandEnvironmentPermissions : true.Equals(context.Items[m_DemandEnvironmentPermissionsKey]))
                    return true;
                //失敗
                return false;
        }

        /// <summary>
        /// 系統遊戲主機 BrisaVik.Game.GSC 宿主權限驗證
        /// </summary>
        /// <param name="oHosting"></param>
        /// <returns></returns>
        public static bool Demand(System.Web.UI.Page oHosting)
        {
            // A null page or any page that is not a GSC returns false and leaves the stored flag
            // unchanged.
            if (oHosting is BrisaVik.Game.GSC)
            {
                System.Web.HttpContext context = System.Web.HttpContext.Current;
                if (context == null)
                    m_DemandEnvironmentPermissions = ((BrisaVik.Game.GSC)oHosting).LoginStatus;
                else
                    context.Items[m_DemandEnvironmentPermissionsKey] = ((BrisaVik.Game.GSC)oHosting).LoginStatus;
                // True only means the host type was recognised, not that the user is logged in.
                // The login result is read later through Demand(bool).
                return true;
            }
            return false;
        }

    }
}

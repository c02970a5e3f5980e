namespace BrisaVik.SDK.Web.Controls.Collections
{
    /// <summary>
    /// 網址需要傳遞的參數集合。
    /// </summary>
    public class ParameterCollection : System.Collections.CollectionBase
    {
    }
}

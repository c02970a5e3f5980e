namespace BrisaVik.SDK.Web.Controls.Properties {
    /// <summary>
    ///   一個強類型的資源類別，用來查詢當地語系化字串等等。
    /// </summary>
    // 這個類別是透過 StronglyTypedResourceBuilder
    // 類別透過如 ResGen 或 Visual Studio 的工具，自動產生
    // 若要新增或移除成員，請編輯您的 .ResX 檔，然後
    // 重新執行 ResGen，方法是使用 /str 選項，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   傳回這個類別所使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrisaVik.SDK.Web.Controls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，針對所有的資源查閱
        ///   ，覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似 BrisaVik.SDK.Web.Controls.FlashImageView 的當地語系化字串。
        /// </summary>
        internal static string FlashImageView {
            get {
                return ResourceManager.GetString("FlashImageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ImageUrl 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl {
            get {
                return ResourceManager.GetString("ImageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 AlternateText 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_AlternateText {
            get {
                return ResourceManager.GetString("ImageUrl_AlternateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ImageBackColor 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_ImageBackColor {
            get {
                return ResourceManager.GetString("ImageUrl_ImageBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ImageBorderStyle 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_ImageBorderStyle {
            get {
                return ResourceManager.GetString("ImageUrl_ImageBorderStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ImageBorderWidth 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_ImageBorderWidth {
            get {
                return ResourceManager.GetString("ImageUrl_ImageBorderWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ImageCssClass 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_ImageCssClass {
            get {
                return ResourceManager.GetString("ImageUrl_ImageCssClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PostUrl 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_PostUrl {
            get {
                return ResourceManager.GetString("ImageUrl_PostUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Query 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_Query {
            get {
                return ResourceManager.GetString("ImageUrl_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Target 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_Target {
            get {
                return ResourceManager.GetString("ImageUrl_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Url 的當地語系化字串。
        /// </summary>
        internal static string ImageUrl_Url {
            get {
                return ResourceManager.GetString("ImageUrl_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BrisaVik.SDK.Web.Controls.ImageView 的當地語系化字串。
        /// </summary>
        internal static string ImageView {
            get {
                return ResourceManager.GetString("ImageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BorderImageWidth 的當地語系化字串。
        /// </summary>
        internal static string ImageView_BorderImageWidth {
            get {
                return ResourceManager.GetString("ImageView_BorderImageWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BottomImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_BottomImage {
            get {
                return ResourceManager.GetString("ImageView_BottomImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataPreviewPrimaryKeyName 的當地語系化字串。
        /// </summary>
        internal static string ImageView_DataPreviewPrimaryKeyName {
            get {
                return ResourceManager.GetString("ImageView_DataPreviewPrimaryKeyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataPreviewPrimaryKeyValue 的當地語系化字串。
        /// </summary>
        internal static string ImageView_DataPreviewPrimaryKeyValue {
            get {
                return ResourceManager.GetString("ImageView_DataPreviewPrimaryKeyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftBottomImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_LeftBottomImage {
            get {
                return ResourceManager.GetString("ImageView_LeftBottomImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_LeftImage {
            get {
                return ResourceManager.GetString("ImageView_LeftImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftTopImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_LeftTopImage {
            get {
                return ResourceManager.GetString("ImageView_LeftTopImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Name 的當地語系化字串。
        /// </summary>
        internal static string ImageView_Name {
            get {
                return ResourceManager.GetString("ImageView_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingBorderColor 的當地語系化字串。
        /// </summary>
        internal static string ImageView_PaddingBorderColor {
            get {
                return ResourceManager.GetString("ImageView_PaddingBorderColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingBorderStyle 的當地語系化字串。
        /// </summary>
        internal static string ImageView_PaddingBorderStyle {
            get {
                return ResourceManager.GetString("ImageView_PaddingBorderStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingBorderWidth 的當地語系化字串。
        /// </summary>
        internal static string ImageView_PaddingBorderWidth {
            get {
                return ResourceManager.GetString("ImageView_PaddingBorderWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightBottomImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_RightBottomImage {
            get {
                return ResourceManager.GetString("ImageView_RightBottomImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_RightImage {
            get {
                return ResourceManager.GetString("ImageView_RightImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightTopImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_RightTopImage {
            get {
                return ResourceManager.GetString("ImageView_RightTopImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Src 的當地語系化字串。
        /// </summary>
        internal static string ImageView_Src {
            get {
                return ResourceManager.GetString("ImageView_Src", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TopImage 的當地語系化字串。
        /// </summary>
        internal static string ImageView_TopImage {
            get {
                return ResourceManager.GetString("ImageView_TopImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PostUrl 的當地語系化字串。
        /// </summary>
        internal static string LinkToUrl_PostUrl {
            get {
                return ResourceManager.GetString("LinkToUrl_PostUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Query 的當地語系化字串。
        /// </summary>
        internal static string LinkToUrl_Query {
            get {
                return ResourceManager.GetString("LinkToUrl_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Target 的當地語系化字串。
        /// </summary>
        internal static string LinkToUrl_Target {
            get {
                return ResourceManager.GetString("LinkToUrl_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Text 的當地語系化字串。
        /// </summary>
        internal static string LinkToUrl_Text {
            get {
                return ResourceManager.GetString("LinkToUrl_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BrisaVik.SDK.Web.Controls.LinkToUrl 的當地語系化字串。
        /// </summary>
        internal static string LinkToUrlControl {
            get {
                return ResourceManager.GetString("LinkToUrlControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ItemKeyContainer 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd {
            get {
                return ResourceManager.GetString("Manage_CenterEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_CenterCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_CenterCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_CenterCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_CenterCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_LeftCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_LeftCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_LeftCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_LeftCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MenuCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_MenuCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_MenuCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MenuCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_MenuCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_MenuCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_RightCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_RightCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterEnd_RightCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterEnd_RightCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ItemKeyContainer 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead {
            get {
                return ResourceManager.GetString("Manage_CenterHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_CenterCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterHead_CenterCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_CenterCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterHead_CenterCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_LeftCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterHead_LeftCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LeftCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_LeftCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterHead_LeftCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MenuCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_MenuCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterHead_MenuCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MenuCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_MenuCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterHead_MenuCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_RightCellBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterHead_RightCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RightCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterHead_RightCellWidth {
            get {
                return ResourceManager.GetString("Manage_CenterHead_RightCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SideBarInformation 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 AutomaticLoadControl 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_AutomaticLoadControl {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_AutomaticLoadControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 AutomaticLoadControlID 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_AutomaticLoadControlID {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_AutomaticLoadControlID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ButtonBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_ButtonBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_ButtonBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ButtonHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_ButtonHeight {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_ButtonHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CollapseIcon 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_CollapseIcon {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_CollapseIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataCommandArgumentField 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataCommandArgumentField {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataCommandArgumentField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataCommandNameField 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataCommandNameField {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataCommandNameField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataMember 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataMember {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataParentField 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataParentField {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataParentField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataPrimaryKeyField 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataPrimaryKeyField {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataPrimaryKeyField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataSourceID 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataSourceID {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataSourceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataTextField 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataTextField {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataTextField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataToolTipField 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_DataToolTipField {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_DataToolTipField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Button示範 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_Designer_DemoButton {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Selected Button示範 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_Designer_DemoSelectedButton {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoSelectedButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Title示範 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_Designer_DemoTitle {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_Designer_DemoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 EndHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_EndHeight {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_EndHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ExpandedIcon 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_ExpandedIcon {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_ExpandedIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MultiLine 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_MultiLine {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_MultiLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SelectedButtonBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_SelectedButtonBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_SelectedButtonBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ShowEnd 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_ShowEnd {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_ShowEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TitleBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_TitleBackImage {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_TitleBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TitleHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_TitleHeight {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_TitleHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Titles 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_Titles {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_Titles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TitleTextWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterLeftMenu_TitleTextWidth {
            get {
                return ResourceManager.GetString("Manage_CenterLeftMenu_TitleTextWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ItemKeyContainer 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight {
            get {
                return ResourceManager.GetString("Manage_CenterRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_BackImage {
            get {
                return ResourceManager.GetString("Manage_CenterRight_BackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CacheMode 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_CacheMode {
            get {
                return ResourceManager.GetString("Manage_CenterRight_CacheMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CacheName 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_CacheName {
            get {
                return ResourceManager.GetString("Manage_CenterRight_CacheName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DefaultAscx 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_DefaultAscx {
            get {
                return ResourceManager.GetString("Manage_CenterRight_DefaultAscx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingBottom 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_PaddingBottom {
            get {
                return ResourceManager.GetString("Manage_CenterRight_PaddingBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingLeft 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_PaddingLeft {
            get {
                return ResourceManager.GetString("Manage_CenterRight_PaddingLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingRight 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_PaddingRight {
            get {
                return ResourceManager.GetString("Manage_CenterRight_PaddingRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 PaddingTop 的當地語系化字串。
        /// </summary>
        internal static string Manage_CenterRight_PaddingTop {
            get {
                return ResourceManager.GetString("Manage_CenterRight_PaddingTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MemberList 的當地語系化字串。
        /// </summary>
        internal static string Manage_Copyright {
            get {
                return ResourceManager.GetString("Manage_Copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Copyright_BackImage {
            get {
                return ResourceManager.GetString("Manage_Copyright_BackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MemberCenter 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head {
            get {
                return ResourceManager.GetString("Manage_Head", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 AutomaticLoadControl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_AutomaticLoadControl {
            get {
                return ResourceManager.GetString("Manage_Head_AutomaticLoadControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 AutomaticLoadControlID 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_AutomaticLoadControlID {
            get {
                return ResourceManager.GetString("Manage_Head_AutomaticLoadControlID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_BackImage {
            get {
                return ResourceManager.GetString("Manage_Head_BackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataCellCount 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataCellCount {
            get {
                return ResourceManager.GetString("Manage_Head_DataCellCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataCommandArgumentField 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataCommandArgumentField {
            get {
                return ResourceManager.GetString("Manage_Head_DataCommandArgumentField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataCommandNameField 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataCommandNameField {
            get {
                return ResourceManager.GetString("Manage_Head_DataCommandNameField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataMember 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataMember {
            get {
                return ResourceManager.GetString("Manage_Head_DataMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataSourceID 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataSourceID {
            get {
                return ResourceManager.GetString("Manage_Head_DataSourceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataTextField 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataTextField {
            get {
                return ResourceManager.GetString("Manage_Head_DataTextField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 DataToolTipField 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_DataToolTipField {
            get {
                return ResourceManager.GetString("Manage_Head_DataToolTipField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Expansion 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_Expansion {
            get {
                return ResourceManager.GetString("Manage_Head_Expansion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ItemBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_ItemBackImage {
            get {
                return ResourceManager.GetString("Manage_Head_ItemBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ItemPaddingTop 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_ItemPaddingTop {
            get {
                return ResourceManager.GetString("Manage_Head_ItemPaddingTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Items 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_Items {
            get {
                return ResourceManager.GetString("Manage_Head_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ItemWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_ItemWidth {
            get {
                return ResourceManager.GetString("Manage_Head_ItemWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LogoBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_LogoBackImage {
            get {
                return ResourceManager.GetString("Manage_Head_LogoBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Logout 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_Logout {
            get {
                return ResourceManager.GetString("Manage_Head_Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LogoutImageUrl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_LogoutImageUrl {
            get {
                return ResourceManager.GetString("Manage_Head_LogoutImageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LogoutSessionName 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_LogoutSessionName {
            get {
                return ResourceManager.GetString("Manage_Head_LogoutSessionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LogoutUrl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_LogoutUrl {
            get {
                return ResourceManager.GetString("Manage_Head_LogoutUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似  的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_MinWidth {
            get {
                return ResourceManager.GetString("Manage_Head_MinWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SecludeBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Head_SecludeBackImage {
            get {
                return ResourceManager.GetString("Manage_Head_SecludeBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Manage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master {
            get {
                return ResourceManager.GetString("Manage_Master", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 AutomaticLoadControl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_AutomaticLoadControl {
            get {
                return ResourceManager.GetString("Manage_Master_AutomaticLoadControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BackColor 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_BackColor {
            get {
                return ResourceManager.GetString("Manage_Master_BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_BackImage {
            get {
                return ResourceManager.GetString("Manage_Master_BackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CacheName 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CacheName {
            get {
                return ResourceManager.GetString("Manage_Master_CacheName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndCenterCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndCenterCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndCenterCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndCenterCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndCenterCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndCenterCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndHeight {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndLeftCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndLeftCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndLeftCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndLeftCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndLeftCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndLeftCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndMenuCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndMenuCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndMenuCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndMenuCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndMenuCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndMenuCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndRightCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndRightCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndRightCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterEndRightCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterEndRightCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterEndRightCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadCenterCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadCenterCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadCenterCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadCenterCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadCenterCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadCenterCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadHeight {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadLeftCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadLeftCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadLeftCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadLeftCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadLeftCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadLeftCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadMenuCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadMenuCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadMenuCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadMenuCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadMenuCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadMenuCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadRightCellBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadRightCellBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadRightCellBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterHeadRightCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterHeadRightCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterHeadRightCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuAction 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuAction {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuButtonBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuButtonBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuButtonBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuButtonHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuButtonHeight {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuButtonHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuCollapseIcon 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuCollapseIcon {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuCollapseIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuCommand 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuCommand {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuEndBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuEndBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuEndBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuEndHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuEndHeight {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuEndHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuExpandedIcon 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuExpandedIcon {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuExpandedIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuMultiLine 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuMultiLine {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuMultiLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuSelectedButtonBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuSelectedButtonBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuSelectedButtonBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuShowEnd 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuShowEnd {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuShowEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuTitleBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuTitleBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuTitleBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuTitleHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuTitleHeight {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuTitleHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuTitles 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuTitles {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuTitles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftMenuTitleTextWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftMenuTitleTextWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftMenuTitleTextWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterLeftWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterLeftWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterLeftWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterRightBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterRightBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CenterRightBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterRightContainerPaddingBottom 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterRightContainerPaddingBottom {
            get {
                return ResourceManager.GetString("Manage_Master_CenterRightContainerPaddingBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterRightContainerPaddingLeft 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterRightContainerPaddingLeft {
            get {
                return ResourceManager.GetString("Manage_Master_CenterRightContainerPaddingLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterRightContainerPaddingRight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterRightContainerPaddingRight {
            get {
                return ResourceManager.GetString("Manage_Master_CenterRightContainerPaddingRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterRightContainerPaddingTop 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterRightContainerPaddingTop {
            get {
                return ResourceManager.GetString("Manage_Master_CenterRightContainerPaddingTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CenterWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CenterWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CenterWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CopyrightBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CopyrightBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_CopyrightBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CopyrightHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CopyrightHeight {
            get {
                return ResourceManager.GetString("Manage_Master_CopyrightHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CopyrightWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_CopyrightWidth {
            get {
                return ResourceManager.GetString("Manage_Master_CopyrightWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Expansion 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_Expansion {
            get {
                return ResourceManager.GetString("Manage_Master_Expansion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_HeadBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadHeight 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadHeight {
            get {
                return ResourceManager.GetString("Manage_Master_HeadHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadItemBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadItemBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_HeadItemBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadItemPaddingTop 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadItemPaddingTop {
            get {
                return ResourceManager.GetString("Manage_Master_HeadItemPaddingTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadItems 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadItems {
            get {
                return ResourceManager.GetString("Manage_Master_HeadItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadItemWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadItemWidth {
            get {
                return ResourceManager.GetString("Manage_Master_HeadItemWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogoBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogoBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogoBackImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogoCellWidth 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogoCellWidth {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogoCellWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogout 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogout {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogoutImageUrl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogoutImageUrl {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogoutImageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogoutSessionName 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogoutSessionName {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogoutSessionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogoutToUrl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogoutToUrl {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogoutToUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadLogoutUrl 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadLogoutUrl {
            get {
                return ResourceManager.GetString("Manage_Master_HeadLogoutUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 HeadSecludeBackImage 的當地語系化字串。
        /// </summary>
        internal static string Manage_Master_HeadSecludeBackImage {
            get {
                return ResourceManager.GetString("Manage_Master_HeadSecludeBackImage", resourceCulture);
            }
        }
    }
}

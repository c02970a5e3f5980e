/*
 * Holds the settings of an image link as string properties carrying design-time attributes for a
 * property grid: the link address, alternate text, CSS class, border and background styling, a
 * target window, a post URL and a list of query parameter collections. Every property reads and
 * writes one private field, except that ImageUrlValue and Url share one field, ImageCssClass adds
 * a fixed suffix, ImageBackColor falls back to white when null, and the static UrlRoot passes
 * straight through to AutomaticLoadControl. Nothing here validates or renders the values; callers
 * read them back.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using BrisaVik.SDK.Web;

namespace BrisaVik.SDK.Web.Controls.Components
{
    /// <summary>
    /// 圖片連結
    /// </summary>
    [ToolboxData("<CCl:ImageUrl runat=\"server\" ID=\"ImageUrl1\"></CCl:ImageUrl>")]
    [System.Drawing.ToolboxBitmap(typeof(Image))]
    [System.ComponentModel.DefaultProperty("ImageUrl")]
    public class ImageUrl
    {
        /// <summary>
        /// These defaults match the DefaultValue attributes on their properties. ImageBorderWidth
        /// and ImageBorderStyle return them until set, and return null once null is set, unlike
        /// ImageBackColor.
        /// </summary>
        private string _ImageBorderWidth = "0";
        private string _ImageBorderStyle="solid";
        private string _ImageBackColor = "#ffffff";
        private string _ImageCssClass;
        private string _AlternateText;
        private string _Url;
        private string _PostUrl;
        private string _target;
        /// <summary>
        /// Null until Query is set. The getter hands back this same list, so items added through
        /// the getter change this instance.
        /// </summary>
        private List<Collections.ParameterCollection> _query;

        /// <summary>
        /// Only code in this assembly can create an instance, and the control passed in is not
        /// stored, so the object keeps no link back to it.
        /// </summary>
        internal ImageUrl(BaseWebControl W)
        { }

        /// <summary>
        /// Image 控件顯示由 ImageUrl 屬性指定的圖像，且還表示文本，如果該圖像無法顯示。 使用 System.Web.UI.WebControls.Image 等多個屬性控制圖像的顯示。 該控件可以在代碼或聲明中設置HTML 中，該HTML 由WebForm格式化為一個 img 元素，可在瀏覽器中顯示。
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("返回圖片網址，當用戶點擊那張圖片時，永遠會連到這個圖片檔在網站上的位置去看那張圖片的詳細情況。其實該屬性和 Url 屬性設置為同一屬性值")]
        [System.ComponentModel.DesignOnly(true)]
        [System.ComponentModel.DisplayName("圖片地址")]
        [System.ComponentModel.Editor(typeof(ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageUrlValue
        {
            // Writes the same field as Url, so setting either property changes what both of them
            // return.
            set
            {
                _Url = value;
            }
            get
            {
                return _Url;
            }
        }

        /// <summary>
        /// 返回 或 設置目標地址
        /// </summary>
        [System.ComponentModel.Description("返回 或 設置目標地址")]
        [System.ComponentModel.DefaultValue("")]
        public string Url
        {
            set
            {
                _Url = value;
            }
            get
            {
                return _Url;
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("替換文本” 是一個可由輔助功能創建工具用來代替在該圖像上顯示圖像的文本。屏幕讀取程序可將“替換文本”傳遞給聽覺用戶。 如果為此屬性指定值，則 System.Web.UI.WebControls.Image 控件將生成（ALT）屬性，並將該屬性設置為指定值。 如果未指定替換文本，並且 ImageUrl 屬性指向的URL無法使用（或者如果位於遠程服務器上的超大型圖像文件正在長時間地加載），則瀏覽器會出現問題。 將可用屬性的值設置為“正在加載圖片，請稍候…”，而不是將值設置為此屬性。 如果同時需要高細節和替換文本，請將此屬性設置為對某個頁（該頁對圖像進行解釋）的URL。 將HTML 的值設置為指向一個較大圖像的 URL。瀏覽器自動使用 屬性指定的 文件在 文件指定路徑下搜索圖片，找到後將圖片顯示到網站上。\"ID.attachedfile\"就是採用這個辦法的。")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.DesignOnly(true)]
        public string AlternateText
        {
            set { _AlternateText = value; }
            get { return _AlternateText; }
        }

        /// <summary>
        /// The declared default " rel_clickexpand" equals what the getter returns while the stored
        /// class is null, so an unset property shows as default in the designer.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("返回或設置 img 元素的 CSS 級聯樣式表的類(Class)")]
        [System.ComponentModel.DefaultValue(" rel_clickexpand")]
        [System.ComponentModel.DesignOnly(true)] 
        public string ImageCssClass
        {
            // A value read back already ends with the suffix; it is taken off, so copying the
            // value back through the setter does not add it again.
            set { _ImageCssClass = value != null && value.EndsWith(" rel_clickexpand") ? value.Substring(0, value.Length - " rel_clickexpand".Length) : value; }
            // The suffix is always appended, so the value read differs from the value set. For
            // example, setting "thumb" reads back "thumb rel_clickexpand", and null reads "
            // rel_clickexpand".
            get { return _ImageCssClass + " rel_clickexpand"; }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("取得或設置在 Web 控制項內容側邊選取的框線所圍繞空間的背景顏色")]
        [System.ComponentModel.DefaultValue("#ffffff")]
        [System.ComponentModel.DesignOnly(true)] 
        public string ImageBackColor
        {
            set { _ImageBackColor = value; }
            // A null value falls back to white, so setting null resets the colour rather than
            // leaving it empty: after setting null, reading gives "#ffffff".
            get
            {
                if (_ImageBackColor == null)
                    return "#ffffff";
                else
                    return _ImageBackColor;
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("取得或設置在 Web 控制項內容側邊選取的框線樣式")]
        [System.ComponentModel.DefaultValue("solid")]
        [System.ComponentModel.DesignOnly(true)] 
        public string ImageBorderStyle
        {
            set { _ImageBorderStyle = value; }
            get { return _ImageBorderStyle; }
        }
        
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("取得或設置在 Web 控制項內容側邊選取的框線寬度")]
        [System.ComponentModel.DefaultValue("0")]
        [System.ComponentModel.DesignOnly(true)] 
        public string ImageBorderWidth
        {
            set { _ImageBorderWidth = value; }
            get{return _ImageBorderWidth; }
        }

        /// <summary>
        /// 發送到目標頁的窗口或框架。
        /// </summary>
        public string Target
        {
            set
            {
                _target = value;
            }
            get
            {
                return _target;
            }
        }

        /// <summary>
        /// 返回當前的網站網址
        /// </summary>
        public static string UrlRoot
        {
            // Static and read from AutomaticLoadControl on each call, so this class keeps no copy
            // of it and every instance sees the same value.
            get
            {
                return AutomaticLoadControl.UrlRoot;
            }
        }

        /// <summary>
        /// 返回最新跳轉到目標地址
        /// </summary>
        public string PostUrl
        {
            set
            {
                _PostUrl = value;
            }
            get
            {
                return _PostUrl;
            }
        }

        [System.ComponentModel.Description("返回需要傳遞的參數")]
        public List<Collections.ParameterCollection> Query
        {
            get
            {
                return _query;
            }
            set
            {
                _query = value;
            }
        }


    }
}

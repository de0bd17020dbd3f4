/*
 * Collects tab links through add, then emits the tab list markup and a script that turns #divTabs
 * into jQuery UI tabs. Every add call must come before SetJQueryTab, which reads the builder at
 * that point.
 */
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SecondEdition {
public partial class Common_JQueryControls_tab : BaseClass
{
    #region 欄位與屬性

    // 索引
    public int sSelectedIndex { get; set; }

    /// <summary>
    /// add fills liHtml with one tab a call.
    /// </summary>
    StringBuilder liHtml = new StringBuilder();
    StringBuilder divHtml = new StringBuilder();

    #endregion

    #region 方法

    /// <summary>
    /// 新增頁籤，頁籤內容由TabUrl載入
    /// </summary>
    public void add(string TabName, string TabUrl)
    {
        // ResolveUrl maps app-relative paths to client URLs. Tabs follow call order from index
        // zero, so the second add is index 1.
        liHtml.Append("<li><a href='" + ResolveUrl(TabUrl) + "'><span>" + TabName + "</span></a></li>");
    }

    /// <summary>
    /// 設定Tab內容
    /// </summary>
    /// <returns></returns>
    public string SetJQueryTab()
    {
        string result = "";

        result += "<div style='display:none'></div>";
        result += "     <ul>";
        // With no add calls this is empty and the list has no items.
        result += liHtml.ToString();
        result += "     </ul>";
        result += divHtml.ToString();

        return result;
    }

    /// <summary>
    /// 設定Tab的Script
    /// </summary>
    /// <returns>script</returns>
    public string SetJQueryTabScript()
    {
        // The three ready handlers run in the order they are registered, so the tabs exist before
        // the selected option is set. With cache false, the tab content is not cached. The default
        // sSelectedIndex of 0 selects the first tab.
        return @"
<script type='text/javascript'>
 
    $(function()
    {
            $('#divTabs').tabs({cache: false});
    });

    $(function()
    {
            $('#divTabs').tabs('option', 'selected', " + sSelectedIndex + @");
    });
    
    $(function()
    {
        $(""#divTabs ul.ui-tabs-nav li.ui-state-active > a"").css({ color: '#FFF' });

        $(""#divTabs ul.ui-tabs-nav li.ui-state-default > a"").css({ color: '#FFF' });

        $(""#divTabs ul.ui-tabs-nav li > a"").css({ 'font-size': '13px' });

        $(""#divTabs ul.ui-tabs-nav li > a > span"").css({ 'font-weight': 'bold' });
    });
    
</script>
";
    }

    #endregion
}
}

/*
 * Private static methods each build a new instance of one user control class from the ASP
 * namespace and return it typed as object, so each has the same parameterless signature. The class
 * keeps no state, and the methods can run in any order.
 */
namespace __ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Caching;
    
    
    internal class FastObjectFactory_app_web_ujm9wd4o {
        
        /// <summary>
        /// With the only constructor private, the class cannot be instantiated from outside, and
        /// its members are reached statically.
        /// </summary>
        private FastObjectFactory_app_web_ujm9wd4o() {
        }
        
        /// <summary>
        /// Each call gives a fresh control rather than a shared one.
        /// </summary>
        private static object Create_ASP_common_jquerycontrols_datetimepicker_ascx() {
            return new ASP.common_jquerycontrols_datetimepicker_ascx();
        }
        
        private static object Create_ASP_common_jquerycontrols_dialog_ascx() {
            return new ASP.common_jquerycontrols_dialog_ascx();
        }
        
        private static object Create_ASP_common_jquerycontrols_tab_ascx() {
            return new ASP.common_jquerycontrols_tab_ascx();
        }
        
        private static object Create_ASP_common_jquerycontrols_accordion_ascx() {
            return new ASP.common_jquerycontrols_accordion_ascx();
        }
    }
}

/*
 * Registers global MVC filters and a default route when the application starts.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace SchoolDBJSON
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            // An empty path falls back to Home/Index, and "/Students" runs Students' Index.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}", new { controller = "Home", action = "Index" });
        }
    }
}

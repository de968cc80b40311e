/*
 * Registers HandleErrorAttribute for all actions so MVC's error-view filter handles their
 * unhandled exceptions.
 */
using System.Web;
using System.Web.Mvc;

namespace SchoolDBJSON
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}

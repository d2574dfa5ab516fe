/*
 * Configures the MVC application at startup by registering areas, then the global error filter,
 * then the route table.
 */
namespace IClientValidatable验证
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters) {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps .axd handler requests out of MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // An empty path resolves to Home/Index, with id optional.
            routes.MapRoute(
                "Default", // 路由名称
                "{controller}/{action}/{id}", // 带有参数的 URL
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // 参数默认值
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }       
    }
}

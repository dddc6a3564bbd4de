using System;
using System.Web;
using System.Web.Http;
using System.Web.Optimization;
using System.Web.Routing;

namespace AspGrid
{
	public class Global : HttpApplication
	{
		/// <summary>
		/// Registration order here is bundles, then the Web API route, then OpenAuth.
		/// </summary>
		void Application_Start(object sender, EventArgs e)
		{
			// Code that runs on application startup
			BundleConfig.RegisterBundles(BundleTable.Bundles);
			// Because id is optional, both api/{controller} and api/{controller}/5 match this
			// route.
			RouteTable.Routes.MapHttpRoute(
					name: "DefaultApi",
					routeTemplate: "api/{controller}/{id}",
					defaults: new { id = RouteParameter.Optional }
			);
			AuthConfig.RegisterOpenAuth();
		}

		void Application_End(object sender, EventArgs e)
		{
			//  Code that runs on application shutdown
		}

		void Application_Error(object sender, EventArgs e)
		{
			// Code that runs when an unhandled error occurs
		}
	}
}

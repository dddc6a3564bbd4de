/*
 * Registers one style bundle, ~/Content/css, that links the site's single stylesheet,
 * Content/Site.css.
 */
using System.Web.Optimization;

namespace AspGrid
{
	public class BundleConfig
	{
		public static void RegisterBundles(BundleCollection bundles)
		{
			bundles.Add(new StyleBundle("~/Content/css").Include("~/Content/Site.css"));
		}
	}
}

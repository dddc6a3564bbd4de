// Stand-in for System.Web.Optimization (Microsoft.AspNet.Web.Optimization, not served here): only what
// BundleConfig and Site.Master call. Styles.Render links each file of the named bundles into the page.
using System.Collections.Generic;
using System.Text;

namespace System.Web.Optimization
{
	public class Bundle
	{
		public Bundle(string virtualPath)
		{
			Path = virtualPath;
		}

		public string Path { get; }
		public List<string> Files { get; } = new List<string>();

		public Bundle Include(params string[] virtualPaths)
		{
			Files.AddRange(virtualPaths);
			return this;
		}
	}

	public class StyleBundle : Bundle
	{
		public StyleBundle(string virtualPath) : base(virtualPath)
		{
		}
	}

	public class BundleCollection : List<Bundle>
	{
	}

	public static class BundleTable
	{
		public static BundleCollection Bundles { get; } = new BundleCollection();
	}

	public static class Styles
	{
		/// <summary>
		/// Always links each file; optimized, the library links one bundle URL.
		/// </summary>
		public static IHtmlString Render(params string[] paths)
		{
			StringBuilder html = new StringBuilder();
			foreach (Bundle bundle in BundleTable.Bundles)
				if (Array.IndexOf(paths, bundle.Path) >= 0)
					foreach (string file in bundle.Files)
						html.AppendFormat("<link href=\"{0}\" rel=\"stylesheet\" />", VirtualPathUtility.ToAbsolute(file));
			return new HtmlString(html.ToString());
		}
	}
}

/*
 * Master page that ties each page's view state to a per-browser token against cross-site request
 * forgery. Page_Init reuses the GUID in the token cookie or issues a new one, and sets it as
 * ViewStateUserKey. It then subscribes master_Page_PreLoad. That handler records the token and
 * user name in view state on first load, and on postback checks both against the current values.
 */
using System;
using System.Web;
using System.Web.UI;

namespace AspGrid
{
	public class SiteMaster : MasterPage
	{
		private const string AntiXsrfTokenKey = "__AntiXsrfToken";
		private const string AntiXsrfUserNameKey = "__AntiXsrfUserName";
		private string _antiXsrfTokenValue;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;

		protected void Page_Init(object sender, EventArgs e)
		{
			// The code below helps to protect against XSRF attacks
			var requestCookie = this.Request.Cookies[AntiXsrfTokenKey];
			Guid requestCookieGuidValue;
			// Only a cookie that parses as a GUID is reused; any other value is replaced.
			if (requestCookie != null && Guid.TryParse(requestCookie.Value, out requestCookieGuidValue))
			{
				// Use the Anti-XSRF token from the cookie
				_antiXsrfTokenValue = requestCookie.Value;
				this.Page.ViewStateUserKey = _antiXsrfTokenValue;
			}
			else
			{
				// Generate a new Anti-XSRF token and save to the cookie
				_antiXsrfTokenValue = Guid.NewGuid().ToString("N");
				this.Page.ViewStateUserKey = _antiXsrfTokenValue;

				var responseCookie = new HttpCookie(AntiXsrfTokenKey)
				{
					HttpOnly = true,
					Value = _antiXsrfTokenValue
				};
				// The cookie is marked Secure only when forms authentication requires SSL and the
				// current request is HTTPS.
				if (System.Web.Security.FormsAuthentication.RequireSSL && this.Request.IsSecureConnection)
				{
					responseCookie.Secure = true;
				}
				this.Response.Cookies.Set(responseCookie);
			}
			// PreLoad runs after view state is loaded, so the handler can read values stored on
			// the earlier request.
			this.Page.PreLoad += new EventHandler(master_Page_PreLoad);
		}

		protected void master_Page_PreLoad(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				// Set Anti-XSRF token
				this.ViewState[AntiXsrfTokenKey] = this.Page.ViewStateUserKey;
				// Anonymous users are recorded as an empty name so the postback comparison still
				// matches.
				this.ViewState[AntiXsrfUserNameKey] = this.Context.User.Identity.Name ?? string.Empty;
			}
			else
			{
				// Validate the Anti-XSRF token
				if ((string)this.ViewState[AntiXsrfTokenKey] != _antiXsrfTokenValue
						|| (string)this.ViewState[AntiXsrfUserNameKey] != (this.Context.User.Identity.Name ?? string.Empty))
				{
					// A mismatch means the posted view state was produced for a different token or
					// user.
					throw new InvalidOperationException("Validation of Anti-XSRF token failed.");
				}
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}

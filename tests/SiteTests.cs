/*
 * End-to-end checks of the Web Forms pages at a fixed local address. They cover the orders grid's
 * rendered cells and a Clear button postback. They also cover refusal of a postback whose
 * anti-XSRF cookie differs from the one issued with the page. The last checks are that the account
 * pages render inside the master page with the bundled stylesheet. Postbacks reuse the view state
 * scraped from a page fetched earlier.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace AspGrid.Tests
{
    public class SiteTests
    {
        public const string Site = "http://127.0.0.1:8080/";

        /// <summary>
        /// Rebuilds the minimal form that a Clear click sends: the page's view state, copied from
        /// its hidden field, and the button's unique name with its value. Web Forms routes that
        /// name to the button's server Click handler. With no view state field, the value is empty.
        /// </summary>
        private static FormUrlEncodedContent ClearPostBack(string page)
        {
            return new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__VIEWSTATE", Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value },
                { "ctl00$MainContent$ButtonNormal", "Clear" }
            });
        }

        [Fact]
        public async Task OrdersPageShowsTheSeededOrdersVerifiedAboveFreight30()
        {
            string page = await new HttpClient().GetStringAsync(Site);
            var verified = new Dictionary<string, string>();
            // Pairs each numeric cell with the nearest True or False cell after it on the same
            // line, keyed by order ID, so the map holds each order's Verified value.
            foreach (Match row in Regex.Matches(page, "<td>(\\d+)</td>.*?<td>(True|False)</td>"))
                verified[row.Groups[1].Value] = row.Groups[2].Value;
            Assert.Equal(new Dictionary<string, string>
            {
                { "10248", "True" }, { "10249", "False" }, { "10250", "False" }, { "10251", "True" }, { "10252", "False" }
            }, verified);
        }

        [Fact]
        public async Task ClearButtonPostsBackAndTheGridComesBack()
        {
            // The cookie container carries the anti-XSRF cookie from the GET into the POST, which
            // the server's check needs in order to accept the postback.
            var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
            string page = await client.GetStringAsync(Site + "Default.aspx");
            HttpResponseMessage response = await client.PostAsync(Site + "Default.aspx", ClearPostBack(page));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<td>10252</td>", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task PostBackWithAnotherAntiXsrfCookieIsRefused()
        {
            var cookies = new CookieContainer();
            string page = await new HttpClient(new HttpClientHandler { CookieContainer = cookies }).GetStringAsync(Site + "Default.aspx");
            Assert.NotNull(cookies.GetCookies(new Uri(Site))["__AntiXsrfToken"]);

            // A fresh 32-hex-digit token replaces the issued cookie while the view state still
            // comes from the first page, so the server must answer 500 with its validation
            // message.
            var forged = new CookieContainer();
            forged.Add(new Uri(Site), new Cookie("__AntiXsrfToken", Guid.NewGuid().ToString("N")));
            HttpResponseMessage response = await new HttpClient(new HttpClientHandler { CookieContainer = forged }).PostAsync(Site + "Default.aspx", ClearPostBack(page));
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("Validation of Anti-XSRF token failed.", await response.Content.ReadAsStringAsync());
        }

        [Theory]
        [InlineData("About")]
        [InlineData("Contact")]
        public async Task AccountPagesOpenInsideTheMasterPage(string name)
        {
            string page = await new HttpClient().GetStringAsync(Site + "Account/" + name + ".aspx");
            Assert.Contains("<h2>" + name + "</h2>", page);
            // Styles.Render output for the ~/Content/css bundle: one link per included file, made
            // absolute from the site root.
            Assert.Contains("<link href=\"/Content/Site.css\" rel=\"stylesheet\" />", page);
            Assert.Contains("id=\"ctl00_Form1\"", page);
        }
    }
}

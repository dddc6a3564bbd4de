/*
 * Calls the running site over HTTP: a web-service method that pages order data, a Web API
 * controller's plain GET, and its Excel export action. The xlsx reply from the export is opened
 * with ClosedXML and read back row by row. All three tests need the site listening at the address
 * SiteTests holds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Xunit;

namespace AspGrid.Tests
{
    public class OrderServiceTests
    {
        private const string Site = SiteTests.Site;

        [Fact]
        public async Task GetDataPagesTheOrderDataTable()
        {
            // Skip 1, take 2 must return the second and third orders, 102 and 103, inside the d
            // wrapper that ASMX JSON uses, with count giving the unpaged total of 5.
            var request = new StringContent("{\"value\":{\"skip\":1,\"take\":2}}", Encoding.UTF8, "application/json");
            HttpResponseMessage response = await new HttpClient().PostAsync(Site + "Exportsvc.asmx/GetData", request);
            string json = await response.Content.ReadAsStringAsync();
            Assert.StartsWith("{\"d\":{\"result\":[{\"OrderID\":102,", json);
            Assert.Contains("},{\"OrderID\":103,", json);
            Assert.EndsWith("}],\"count\":5}}", json);
        }

        [Fact]
        public async Task JSGridExportGetAnswersItsValues()
        {
            Assert.Equal("[\"value1\",\"value2\"]", await new HttpClient().GetStringAsync(Site + "api/JSGridExport"));
        }

        [Fact]
        public async Task ExcelExportSendsTheGridColumnsOfEveryCustomer()
        {
            // The grid model arrives as a JSON form field; NotAGridProperty has no match on
            // GridProperties, and the export must still succeed with it present.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "GridModel", "{\"Columns\":[{\"Field\":\"OrderID\",\"HeaderText\":\"Order ID\"},{\"Field\":\"Freight\",\"HeaderText\":\"Freight\"}],\"NotAGridProperty\":1}" }
            });
            HttpResponseMessage response = await new HttpClient().PostAsync(Site + "api/JSGridExport/ExcelExport", form);
            Assert.Equal("Export.xlsx", response.Content.Headers.ContentDisposition.FileName);

            using (var workbook = new XLWorkbook(new MemoryStream(await response.Content.ReadAsByteArrayAsync())))
            {
                var rows = workbook.Worksheet(1).RowsUsed().Select(row => row.Cell(1).GetString() + "|" + row.Cell(2).GetString()).ToList();
                // The header row comes first, then five order rows, each with Freight 444;
                // RowsUsed skips empty rows.
                Assert.Equal(new[] { "Order ID|Freight", "111|444", "324|444", "546|444", "435|444", "453|444" }, rows);
            }
        }
    }
}

/*
 * Checks that a request reaches ASP.NET MVC routing, which answers 404 for a path with no
 * controller, and that outgoing HTTP through the proxy set in Web.config is refused.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MelteLio.Tests
{
    [Collection("Program")]
    public class StartJobTests
    {
        readonly ProgramFixture app;
        public StartJobTests(ProgramFixture app) { this.app = app; }

        [Fact]
        public async Task RequestReachesMvcAndLicenceServerRefuses()
        {
            var page = await app.Http.GetAsync("Home/Index");
            Assert.Equal(HttpStatusCode.NotFound, page.StatusCode);
            // The MVC error page HTML-encodes the quotes around the path.
            Assert.Contains("The controller for path &#39;/Home/Index&#39; was not found", await page.Content.ReadAsStringAsync());

            // Outgoing HTTP goes to the proxy named in Web.config: the licence stand-in, which refuses.
            var config = File.ReadAllText(Path.Combine(app.Repo, "src/MelteLio/Web/Web.config"));
            // The address comes from the proxyaddress attribute in Web.config, so the test follows
            // whatever that file names.
            var proxy = new WebProxy(Regex.Match(config, "proxyaddress=\"([^\"]+)\"").Groups[1].Value);
            // A request sent through that proxy is answered with the plain text false.
            using (var vendor = new HttpClient(new HttpClientHandler { Proxy = proxy }))
                Assert.Equal("false", await vendor.GetStringAsync("http://www.vendor.example/auth/FirstCheck"));
        }
    }
}

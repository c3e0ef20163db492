using Xunit;

namespace MelteLio.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void RoutesRegister()
        {
            var routes = new System.Web.Routing.RouteCollection();
            WebApplication1.RouteConfig.RegisterRoutes(routes);
            Assert.NotNull(routes["Default"]);
        }
    }
}

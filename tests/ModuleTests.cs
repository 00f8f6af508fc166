using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace GALREVAN.PortalModules.Tests;

/// <summary>
/// Invokes the module's components through the example host, as the portal does.
/// </summary>
public class ModuleTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly WebApplicationFactory<Program> _factory;

    public ModuleTests(WebApplicationFactory<Program> factory)
    {
        _factory = factory;
    }

    private static string ModuleUrl(string name, string moduleViewModel)
    {
        return $"/module/{name}?moduleViewModel={Uri.EscapeDataString(moduleViewModel)}";
    }

    [Theory]
    [InlineData("GALREVAN.PortalModules.UiHeader.Components.UiHeader")]
    [InlineData("GALREVAN.PortalModules.Header.Components.UiHeader")]
    public async Task UiHeader_RendersPortalTitleAndLogo(string name)
    {
        string html = await _factory.CreateClient().GetStringAsync(ModuleUrl(name, "{}"));

        Assert.Contains("class=\"ui-header\"", html);
        Assert.Contains("<img src=\"/images/logo.png\"", html);
        Assert.Contains("<h1>Example Portal</h1>", html);
    }

    [Fact]
    public async Task IdenHeader_RendersItsViewWithPortalTitle()
    {
        string html = await _factory.CreateClient().GetStringAsync(ModuleUrl("IdenHeader", "{\"moduleConfig\":{\"view\":\"\"}}"));

        Assert.Contains("class=\"iden-header\"", html);
        Assert.Contains("<h1>Example Portal</h1>", html);
    }
}

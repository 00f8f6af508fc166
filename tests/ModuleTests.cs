/*
 * Runs the example host in memory and requests each view component through its /module/{name}
 * route, passing the module's settings as JSON in the query string, then checks the rendered HTML.
 * The expected title, logo, name and avatar come from the host's configuration sections read by
 * the settings and user services.
 */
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
        // The JSON holds braces, quotes and colons, so it is escaped whole to survive as one query
        // value.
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
        // An empty view string makes GetViewPath fall back to the component's default view.
        string html = await _factory.CreateClient().GetStringAsync(ModuleUrl("IdenHeader", "{\"moduleConfig\":{\"view\":\"\"}}"));

        Assert.Contains("class=\"iden-header\"", html);
        Assert.Contains("<h1>Example Portal</h1>", html);
    }

    [Fact]
    public async Task UiHeaderAccountUser_Anonymous_ShowsTheLinksThatTheMetaFieldsAskFor()
    {
        HttpClient client = _factory.CreateClient();

        string html = await client.GetStringAsync(ModuleUrl("UiHeaderAccountUser",
            "{\"moduleConfig\":{\"metaFields\":{\"IsLogin\":\"true\",\"IconLoginClass\":\"icon-login\",\"MobileIconLoginClass\":\"icon-login-mobile\"}}}"));
        Assert.Contains("class=\"login\"><i class=\"icon-login\"></i><i class=\"icon-login-mobile\"></i>", html);
        Assert.DoesNotContain("class=\"register\"", html);

        // A meta field of yes rather than true must leave the login link out.
        html = await client.GetStringAsync(ModuleUrl("UiHeaderAccountUser", "{\"moduleConfig\":{\"metaFields\":{\"IsLogin\":\"yes\"}}}"));
        Assert.DoesNotContain("class=\"login\"", html);
    }

    [Fact]
    public async Task UiHeaderAccountUser_SignedIn_ShowsTheUsersNameAndAvatar()
    {
        HttpClient client = _factory.CreateClient();
        (await client.GetAsync("/signin/2a9e4c61-7b3d-4f8a-8c5e-0d1f2a3b4c5d")).EnsureSuccessStatusCode();

        string html = await client.GetStringAsync(ModuleUrl("UiHeaderAccountUser", "{}"));

        Assert.Contains("<img src=\"/images/avatar-an.png\"", html);
        Assert.Contains("<span>Nguyen Van An</span>", html);
    }
}

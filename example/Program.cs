// A short host that stands in for the portal: it registers the portal's services and invokes the module's components.
using System.Security.Claims;
using GALREVAN.Framework.Common;
using GALREVAN.Identity.Business;
using GALREVAN.PortalMng.Business;
using GALREVAN.PortalModules.Base.Business;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews()
    .AddApplicationPart(typeof(BaseModuleComponent).Assembly);
builder.Services.AddSingleton<IPortalSettingService, PortalSettingService>();
builder.Services.AddSingleton<IPluginCatalog, PluginCatalog>();
builder.Services.AddSingleton<IUserService, UserService>();
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
builder.Services.AddSingleton(builder.Configuration.GetSection("TenantSettings").Get<TenantSettings>());

var app = builder.Build();
app.MapControllers();
// Stands in for the portal's identity server: signs the browser in as that user.
app.MapGet("/signin/{userId}", (HttpContext context, string userId) => context.SignInAsync(new ClaimsPrincipal(
    new ClaimsIdentity([new Claim(ClaimTypes.NameIdentifier, userId)], CookieAuthenticationDefaults.AuthenticationScheme))));
app.Run();

public class ModuleController : Controller
{
    /// <summary>
    /// Invokes the view component of that name with the module's settings as a JSON string.
    /// </summary>
    [HttpGet("/module/{name}")]
    public IActionResult Invoke(string name, string moduleViewModel)
    {
        return ViewComponent(name, new { moduleViewModel });
    }
}

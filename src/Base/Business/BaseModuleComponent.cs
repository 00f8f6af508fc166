using System.Security.Claims;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalMng.Business.Models;

namespace GALREVAN.PortalModules.Base.Business;

/// <summary>
/// Base of the portal's module components: reads the module's settings, the portal's settings and
/// the signed-in user.
/// </summary>
public abstract class BaseModuleComponent : ViewComponent
{
    private readonly IPortalSettingService _portalSettingService;
    private readonly TenantSettings _tenantSetting;

    public BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
        IPortalSettingService portalSettingService, TenantSettings tenantSetting = null)
    {
        _portalSettingService = portalSettingService;
        _tenantSetting = tenantSetting;
    }

    public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);

    /// <summary>
    /// Parses the module's settings that the portal hands in as a JSON string.
    /// </summary>
    protected Task<ModuleViewModel> Process(string moduleViewModel)
    {
        return Task.FromResult(JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel, JsonSerializerOptions.Web));
    }

    protected Task<WebPortalSetting> GetPortalSetting()
    {
        return _portalSettingService.GetPortalSettingAsync();
    }

    /// <summary>
    /// The view that the module's settings choose, else the default view, in the module's folder.
    /// </summary>
    protected string GetViewPath(ModuleViewModel model, string moduleName, string defaultView)
    {
        string view = model?.ModuleConfig?.View;
        return $"~/Views/{moduleName}/{(string.IsNullOrEmpty(view) ? defaultView : view)}";
    }

    protected string GetMetaFieldValue(ModuleConfig config, string name)
    {
        if (config?.MetaFields == null || name == null)
        {
            return null;
        }
        return config.MetaFields.TryGetValue(name, out string value) ? value : null;
    }

    protected Guid? GetUserId()
    {
        string userId = UserClaimsPrincipal.FindFirstValue(ClaimTypes.NameIdentifier);
        return Guid.TryParse(userId, out Guid id) ? id : null;
    }

    protected Guid GetApplicationId()
    {
        return _tenantSetting.ApplicationId;
    }
}

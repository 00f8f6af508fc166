/*
 * Renders the default header module. The serialized module data is processed by the base
 * component, mapped onto a UiHeaderViewModel, and given the portal setting. The view is then
 * resolved from the "UiHeader" module name with "UiHeaderDefault.cshtml" as the file name.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalMng.Business.Models;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalModules.UiHeader.Models;

namespace GALREVAN.PortalModules.UiHeader.Components;

public class UiHeaderViewComponent : BaseModuleComponent
{
    public UiHeaderViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService,
        TenantSettings tenantSetting) :
        base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
    {
    }

    public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
    {
        ModuleViewModel viewModelRaw = await Process(moduleViewModel);
        UiHeaderViewModel viewModel = AutoMapperUtils.AutoMap<ModuleViewModel, UiHeaderViewModel>(viewModelRaw);
        WebPortalSetting portalSetting = await GetPortalSetting();
        viewModel.PortalSetting = portalSetting;

        // Same flow as the identity header, differing only in the module name and file name.
        var view = GetViewPath(viewModel,"UiHeader", "UiHeaderDefault.cshtml");
        return View(view, viewModel);
    }
}

/*
 * Renders the identity header module. The serialized module data is processed by the base
 * component and then mapped onto a UiHeaderViewModel. The portal setting is then attached to that
 * model, and the view is resolved from the "IdenHeader" module name with "IdenHeader.cshtml" as
 * the file name.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.Identity.Business;
using GALREVAN.Identity.DB.Entities;
using GALREVAN.PortalMng.Business.Models;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalModules.UiHeader.Models;

namespace GALREVAN.PortalModules.UiHeader.Components;

public class IdenHeaderViewComponent : BaseModuleComponent
{
    public IdenHeaderViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService,
        TenantSettings tenantSetting) :
        base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
    {
    }

    public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
    {
        ModuleViewModel viewModelRaw = await Process(moduleViewModel);
        UiHeaderViewModel viewModel = AutoMapperUtils.AutoMap<ModuleViewModel, UiHeaderViewModel>(viewModelRaw);
        WebPortalSetting portalSetting = await GetPortalSetting();
        // PortalSetting is declared only on UiHeaderViewModel, so it has to be set after mapping
        // rather than coming from the processed module data.
        viewModel.PortalSetting = portalSetting;

        var view = GetViewPath(viewModel,"IdenHeader", "IdenHeader.cshtml");
        return View(view, viewModel);
    }
}

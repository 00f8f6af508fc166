/*
 * Renders the account area of the header. Login and register flags and icon classes are read from
 * the module's configuration, and the signed-in user's name and avatar are added when available.
 * The mapped module model is used only to read that configuration and resolve the view path. A
 * separately built UiHeaderAccountUserViewModel is the model passed to the view.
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

public class UiHeaderAccountUserViewComponent : BaseModuleComponent
{
    private readonly IUserService _userService;

    public UiHeaderAccountUserViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
        IPortalSettingService portalSettingService, TenantSettings tenantSetting,
        IUserService userService) :
        base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
    {
        _userService = userService;
    }

    public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
    {
        ModuleViewModel viewModelRaw = await Process(moduleViewModel);
        UiHeaderAccountUserViewModel viewModel = AutoMapperUtils.AutoMap<ModuleViewModel, UiHeaderAccountUserViewModel>(viewModelRaw);
        WebPortalSetting portalSetting = await GetPortalSetting();
        // A missing or unparsable value makes TryParse yield false, so "True" enables login but
        // "yes" or an empty value disables it.
        string isLoginValue = GetMetaFieldValue(viewModel.ModuleConfig, "IsLogin");
        bool IsLogin;
        bool.TryParse(isLoginValue, out IsLogin);
        string iconLoginClass = string.Empty;
        string mobileIconLoginClass = string.Empty;
        // Icon classes are read only when the feature is enabled and otherwise stay empty strings.
        if (IsLogin)
        {
            iconLoginClass = GetMetaFieldValue(viewModel.ModuleConfig, "IconLoginClass");
            mobileIconLoginClass = GetMetaFieldValue(viewModel.ModuleConfig, "MobileIconLoginClass");
        }
        string isRegisterValue = GetMetaFieldValue(viewModel.ModuleConfig, "IsRegister");
        bool IsRegister;
        bool.TryParse(isRegisterValue, out IsRegister);
        string iconRegisterClass = string.Empty;
        if (IsRegister)
        {
            iconRegisterClass = GetMetaFieldValue(viewModel.ModuleConfig, "IconRegisterClass");
        }
        // Every property set here replaces the model's class defaults, so a disabled login ends up
        // with IsLogin false and empty icon classes, not the default icons.
        UiHeaderAccountUserViewModel userViewModel = new UiHeaderAccountUserViewModel
        {
            IsLogin = IsLogin,
            IconLoginClass = iconLoginClass,
            IsRegister = IsRegister,
            IconRegisterClass = iconRegisterClass,
            PortalSetting = portalSetting,
            MobileIconLoginClass = mobileIconLoginClass
        };

        // Anonymous visitors get no Name or AvatarUrl.
        if (User.Identity.IsAuthenticated)
        {
            var userId = GetUserId();
            var applicationId = GetApplicationId();
            // A null or empty user id skips the lookup, leaving Name and AvatarUrl unset.
            if (userId != null && userId != Guid.Empty)
            {
                IdmUser user = await _userService.FindAsync(applicationId, userId.Value);
                userViewModel.Name = user.Name;
                userViewModel.AvatarUrl = user.AvatarUrl;
            }
        }

        // The view path is resolved from the mapped module model, while the view receives
        // userViewModel.
        var view = GetViewPath(viewModel, "UiHeaderAccountUser", "UiHeaderAccountUser.cshtml");
        return View(view, userViewModel);
    }
}

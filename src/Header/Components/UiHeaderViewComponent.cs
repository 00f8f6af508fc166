using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.UiHeader.Models;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalMng.Business;
using GALREVAN.Framework.MvcModules;
using Weikio.PluginFramework.Abstractions;

namespace GALREVAN.PortalModules.Header.Components
{
    /// <summary>
    /// Lớp Component
    /// </summary>
    public class UiHeaderViewComponent : BaseModuleComponent
    {
        /// <summary>
        /// Khởi tạo Component
        /// </summary>
        /// <param name="serviceProvider">Service container</param>
        /// <param name="pluginCatalog">Quản lý module đã add vào portal</param>
        /// <param name="portalSettingService">Xử lý các service của bảng cấu hình</param>
        public UiHeaderViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService)
            : base(serviceProvider, pluginCatalog, portalSettingService)
        {
        }

        /// <summary>
        /// Xử lý hiển thị module
        /// </summary>
        /// <param name="moduleViewModel">Thông tin của module</param>
        /// <returns>Đối tượng kết quả của view component</returns>
        public async override Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            // The module's settings arrive as a string and are turned into the shared module model
            // before anything header-specific is built.
            ModuleViewModel viewModel = await Process(moduleViewModel);
            // The view expects UiHeaderViewModel, so the shared fields are copied into a new
            // header model here.
            var uiHeaderViewModel = AutoMapperUtils.AutoMap<ModuleViewModel, UiHeaderViewModel>(viewModel);

            // The portal's settings are set only after mapping, because the mapped object is
            // created by the call above.
            var portalSetting = await GetPortalSetting();
            uiHeaderViewModel.PortalSetting = portalSetting;

            // UiHeaderDefault.cshtml is the fallback used when the module has no view chosen.
            string viewPath = GetViewPath(uiHeaderViewModel, "UiHeader", "UiHeaderDefault.cshtml");
            return View(viewPath, uiHeaderViewModel);
        }
    }
}

/*
 * View model for the header account area, carrying portal settings, user details, and
 * login/register display options.
 */
using GALREVAN.PortalMng.Business.Models;

namespace GALREVAN.PortalModules.UiHeader.Models;

public class UiHeaderAccountUserViewModel: Framework.MvcModules.ModuleViewModel
{
    public WebPortalSetting PortalSetting { get; set; }
    public string Name { get; set; }
    public string AvatarUrl { get; set; }

    /// <summary>
    /// These defaults hold only for instances built without initializers, because the component
    /// assigns every flag and icon class explicitly.
    /// </summary>
    public bool IsLogin { get; set; } = true;
    public string IconLoginClass { get; set; } = "fa-solid fa-user";
    public string MobileIconLoginClass { get; set; } = "fa-regular fa-circle-user";

    public bool IsRegister { get; set; } = true;
    public string IconRegisterClass { get; set; } = "fa-solid fa-user-plus";

}

/*
 * Header view model that adds the portal setting to module data.
 */
namespace GALREVAN.PortalModules.UiHeader.Models;

public class UiHeaderViewModel : Framework.MvcModules.ModuleViewModel
{
    public PortalMng.Business.Models.WebPortalSetting PortalSetting { get; set; }
}

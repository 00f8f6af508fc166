using GALREVAN.PortalMng.Business.Models;

namespace GALREVAN.PortalModules.Base.Business;

/// <summary>
/// The portal's settings service; the portal implements it.
/// </summary>
public interface IPortalSettingService
{
    Task<WebPortalSetting> GetPortalSettingAsync();
}

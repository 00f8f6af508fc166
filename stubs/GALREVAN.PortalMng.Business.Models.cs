// Stand-in for the portal management library's models: the portal's own settings.
namespace GALREVAN.PortalMng.Business.Models;

/// <summary>
/// The portal's settings that the header shows.
/// </summary>
public class WebPortalSetting
{
    public string Title { get; set; }
    public string LogoUrl { get; set; }
}

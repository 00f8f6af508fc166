// Stand-in for the portal's settings service: the portal's settings from the configuration section "PortalSetting".
using GALREVAN.PortalMng.Business.Models;
using GALREVAN.PortalModules.Base.Business;
using Microsoft.Extensions.Configuration;

namespace GALREVAN.PortalMng.Business;

public class PortalSettingService : IPortalSettingService
{
    private readonly IConfiguration _configuration;

    public PortalSettingService(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public Task<WebPortalSetting> GetPortalSettingAsync()
    {
        return Task.FromResult(_configuration.GetSection("PortalSetting").Get<WebPortalSetting>());
    }
}

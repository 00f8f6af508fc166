// Stand-in for the portal framework's MVC modules library: the data every module is invoked with.
namespace GALREVAN.Framework.MvcModules;

/// <summary>
/// The module's base data, parsed from the JSON string that the portal hands in.
/// </summary>
public class ModuleViewModel
{
    public ModuleConfig ModuleConfig { get; set; }
}

/// <summary>
/// The module's settings: the view they choose (may be empty) and the meta fields by name.
/// </summary>
public class ModuleConfig
{
    public string View { get; set; }
    public Dictionary<string, string> MetaFields { get; set; }
}

// Stand-in for Weikio's plugin framework, which no registry serves: the portal's catalog of added modules.
namespace Weikio.PluginFramework.Abstractions;

/// <summary>
/// The modules added to the portal; the components only take it and hand it to their base.
/// </summary>
public interface IPluginCatalog
{
}

/// <summary>
/// An empty catalog for a host to register.
/// </summary>
public class PluginCatalog : IPluginCatalog
{
}

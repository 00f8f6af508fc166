// Stand-in for the portal framework's common library: object mapping and the tenant's settings.
using Mapster;

namespace GALREVAN.Framework.Common;

/// <summary>
/// Copies an object's matching members into a new object of another type.
/// </summary>
public static class AutoMapperUtils
{
    public static TDest AutoMap<TSource, TDest>(TSource source)
    {
        return source.Adapt<TSource, TDest>();
    }
}

/// <summary>
/// Settings of the tenant: the portal application the user belongs to.
/// </summary>
public class TenantSettings
{
    public Guid ApplicationId { get; set; }
}

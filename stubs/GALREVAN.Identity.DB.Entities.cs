// Stand-in for the portal's identity store entities.
namespace GALREVAN.Identity.DB.Entities;

/// <summary>
/// A user of a portal application.
/// </summary>
public class IdmUser
{
    public Guid Id { get; set; }
    public Guid ApplicationId { get; set; }
    public string Name { get; set; }
    public string AvatarUrl { get; set; }
}

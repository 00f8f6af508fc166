// Stand-in for the portal's identity library: its users, read from the configuration section "Users".
using GALREVAN.Identity.DB.Entities;
using Microsoft.Extensions.Configuration;

namespace GALREVAN.Identity.Business;

/// <summary>
/// Looks up the portal's users.
/// </summary>
public interface IUserService
{
    Task<IdmUser> FindAsync(Guid applicationId, Guid userId);
}

/// <summary>
/// Finds a user among the users bound from the configuration section "Users".
/// </summary>
public class UserService : IUserService
{
    private readonly List<IdmUser> _users;

    public UserService(IConfiguration configuration)
    {
        _users = configuration.GetSection("Users").Get<List<IdmUser>>() ?? new List<IdmUser>();
    }

    public Task<IdmUser> FindAsync(Guid applicationId, Guid userId)
    {
        return Task.FromResult(_users.FirstOrDefault(user => user.ApplicationId == applicationId && user.Id == userId));
    }
}

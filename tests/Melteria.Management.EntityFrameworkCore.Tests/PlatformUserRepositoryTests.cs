/*
 * Saves a platform user with two branch roles through IPlatformUserRepository and reads it back.
 * It then expects a second user for the same UserId to be refused with a unique violation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Melteria.Management.Platform;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace Melteria.Management.EntityFrameworkCore.Tests;

[Collection(ManagementDatabaseCollection.Name)]
public class PlatformUserRepositoryTests
{
    private readonly ManagementFixture _fixture;

    public PlatformUserRepositoryTests(ManagementFixture fixture)
    {
        _fixture = fixture;
    }

    /// <summary>
    /// The two roles differ in BranchName and Active, so the round trip checks both values, and
    /// BranchName gives a fixed order to compare by.
    /// </summary>
    private static PlatformUserEntity NewUser(Guid userId) => new()
    {
        UserId = userId,
        UserName = "reception",
        Email = "reception@clinic.example",
        PhoneNumber = "+10000000000",
        Password = "secret",
        UserBranchRoles =
        {
            new UserBranchRole { BranchId = Guid.NewGuid(), BranchName = "North", UserId = userId, RoleId = Guid.NewGuid(), Active = true },
            new UserBranchRole { BranchId = Guid.NewGuid(), BranchName = "South", UserId = userId, RoleId = Guid.NewGuid(), Active = false }
        }
    };

    [Fact]
    public async Task A_platform_user_round_trips_with_its_branch_roles_and_a_second_one_for_its_UserId_is_refused()
    {
        var user = NewUser(Guid.NewGuid());
        await _fixture.InScopeAsync(services => services.GetRequiredService<IPlatformUserRepository>().InsertAsync(user, autoSave: true));

        // A new scope brings a new context, so the user is read from the database rather than from
        // the insert's tracked entity. FindAsync must load the roles for the comparison below to
        // pass.
        var read = await _fixture.InScopeAsync(services => services.GetRequiredService<IPlatformUserRepository>().FindAsync(user.Id));

        Assert.Equal(user.UserId, read.UserId);
        Assert.Equal(
            user.UserBranchRoles.Select(r => (r.BranchId, r.BranchName, r.RoleId, r.Active)).OrderBy(r => r.BranchName),
            read.UserBranchRoles.Select(r => (r.BranchId, r.BranchName, r.RoleId, r.Active)).OrderBy(r => r.BranchName));

        await ManagementFixture.AssertRefusedAsync(PostgresErrorCodes.UniqueViolation, () => _fixture.InScopeAsync(services =>
            services.GetRequiredService<IPlatformUserRepository>().InsertAsync(NewUser(user.UserId), autoSave: true)));
    }
}

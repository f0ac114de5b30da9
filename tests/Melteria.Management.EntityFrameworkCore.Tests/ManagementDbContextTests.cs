/*
 * Checks rules that the migrated schema enforces on branches, insurer users and localization
 * texts. Each test saves rows that must be accepted, then expects one more save to fail in
 * PostgreSQL with a given SQLSTATE. Each save runs in a scope and context of its own, so a refused
 * entity is not left tracked for a later save.
 */
using System;
using System.Threading.Tasks;
using Melteria.Management.Branch;
using Melteria.Management.InsurerUser;
using Melteria.Management.LocalizationText;
using Npgsql;
using Xunit;

namespace Melteria.Management.EntityFrameworkCore.Tests;

[Collection(ManagementDatabaseCollection.Name)]
public class ManagementDbContextTests
{
    private readonly ManagementFixture _fixture;

    public ManagementDbContextTests(ManagementFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public async Task A_branch_without_a_code_is_refused()
    {
        // Saving a complete branch first shows that the table accepts rows, so the refusal below
        // comes from the missing Code.
        await _fixture.AddAsync(new BranchEntity { Code = "BR-1", Name = "North" });

        await ManagementFixture.AssertRefusedAsync(PostgresErrorCodes.NotNullViolation,
            () => _fixture.AddAsync(new BranchEntity { Name = "South" }));
    }

    [Fact]
    public async Task Two_insurer_users_on_one_identity_user_are_refused()
    {
        var identityUserId = Guid.NewGuid();
        // Both users share identityUserId and every other field except ProviderId, which is new
        // for each.
        InsurerUserEntity NewInsurerUser() => new()
        {
            IdentityUserId = identityUserId,
            ProviderId = Guid.NewGuid(),
            ProviderName = "Insurer",
            UserName = "claims",
            Name = "Claims Officer"
        };
        await _fixture.AddAsync(NewInsurerUser());

        await ManagementFixture.AssertRefusedAsync(PostgresErrorCodes.UniqueViolation, () => _fixture.AddAsync(NewInsurerUser()));
    }

    [Fact]
    public async Task A_localization_text_is_unique_per_host_or_tenant_among_texts_not_deleted()
    {
        var key = "Welcome-" + Guid.NewGuid();
        LocalizationTextEntity NewText(Guid? tenantId = null) =>
            new() { TenantId = tenantId, ResourceName = "Management", CultureName = "en", Key = key, Value = "Welcome" };

        // The soft-deleted text, the host text and the tenant text with the same key are all
        // accepted, yet a second host text is refused. So deleted rows are left out of the rule,
        // and host texts, whose TenantId is null, count as one group, which a plain PostgreSQL
        // unique index would not do since it treats nulls as distinct.
        var deleted = NewText();
        deleted.IsDeleted = true;
        await _fixture.AddAsync(deleted);
        await _fixture.AddAsync(NewText());
        await _fixture.AddAsync(NewText(Guid.NewGuid()));

        await ManagementFixture.AssertRefusedAsync(PostgresErrorCodes.UniqueViolation, () => _fixture.AddAsync(NewText()));
    }
}

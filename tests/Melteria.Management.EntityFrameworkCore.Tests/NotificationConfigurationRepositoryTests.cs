/*
 * Runs INotificationConfigurationRepository against the shared migrated database. Each write goes
 * through its own scope with autoSave, so it is committed before the next step, and the queries
 * then run together in one scope. Notification names carry a new GUID, so rows left by other tests
 * do not match.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Melteria.Management.NotificationConfiguration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace Melteria.Management.EntityFrameworkCore.Tests;

[Collection(ManagementDatabaseCollection.Name)]
public class NotificationConfigurationRepositoryTests
{
    private readonly ManagementFixture _fixture;

    public NotificationConfigurationRepositoryTests(ManagementFixture fixture)
    {
        _fixture = fixture;
    }

    private Task<NotificationConfigurationEntity> InsertAsync(NotificationConfigurationEntity configuration) =>
        _fixture.InScopeAsync(services =>
            services.GetRequiredService<INotificationConfigurationRepository>().InsertAsync(configuration, autoSave: true));

    /// <summary>
    /// TenantId defaults to null, a host row. IsEnabled is left as the entity sets it, which the
    /// first test expects to be enabled.
    /// </summary>
    private static NotificationConfigurationEntity New(string name, NotificationHandlerType handler, Guid? tenantId = null) => new()
    {
        TenantId = tenantId,
        NotificationName = name,
        HandlerType = handler,
        UserReferenceType = UserReferenceType.Patient
    };

    [Fact]
    public async Task The_queries_find_the_configurations_by_name_handler_recipient_and_enabled_state()
    {
        var name = "AppointmentReminder-" + Guid.NewGuid();
        var byDefault = await InsertAsync(New(name, NotificationHandlerType.Email));
        var disabled = await InsertAsync(New(name, NotificationHandlerType.Sms));
        // Disabled by UpdateAsync in a later scope on the entity the insert returned, while
        // insertedDisabled below is saved already disabled.
        disabled.IsEnabled = false;
        await _fixture.InScopeAsync(services =>
            services.GetRequiredService<INotificationConfigurationRepository>().UpdateAsync(disabled, autoSave: true));
        var other = await InsertAsync(New("ReportReady-" + Guid.NewGuid(), NotificationHandlerType.Email));
        var insertedDisabled = New(name, NotificationHandlerType.WhatsApp);
        insertedDisabled.IsEnabled = false;
        await InsertAsync(insertedDisabled);

        await _fixture.InScopeAsync(async services =>
        {
            var repository = services.GetRequiredService<INotificationConfigurationRepository>();

            // The name query returns rows whatever IsEnabled holds, and ids are sorted on both
            // sides since the query order is not fixed.
            Assert.Equal(
                new[] { byDefault.Id, disabled.Id, insertedDisabled.Id }.Order(),
                (await repository.GetListByNotificationNameAsync(name)).Select(c => c.Id).Order());
            Assert.Equal(byDefault.Id, Assert.Single(await repository.GetAllEnabledByNotificationNameAsync(name)).Id);

            // FindAsync matches name, handler and recipient type without filtering on IsEnabled,
            // and gives null when the recipient type differs.
            var found = await repository.FindAsync(name, NotificationHandlerType.Sms, UserReferenceType.Patient);
            Assert.Equal(disabled.Id, found.Id);
            Assert.False(found.IsEnabled);
            Assert.False((await repository.FindAsync(name, NotificationHandlerType.WhatsApp, UserReferenceType.Patient)).IsEnabled);
            Assert.Null(await repository.FindAsync(name, NotificationHandlerType.Email, UserReferenceType.ReferringPhysician));

            // Subset, because the shared database may hold rows from other tests, and the listed
            // ids must only be among all rows.
            Assert.Subset(
                (await repository.GetAllAsync()).Select(c => c.Id).ToHashSet(),
                new[] { byDefault.Id, disabled.Id, other.Id }.ToHashSet());
        });
    }

    [Fact]
    public async Task A_tenant_can_hold_each_name_handler_and_recipient_once_while_host_rows_may_repeat()
    {
        var name = "PaymentReceived-" + Guid.NewGuid();
        var tenantId = Guid.NewGuid();
        await InsertAsync(New(name, NotificationHandlerType.Email, tenantId));
        await InsertAsync(New(name, NotificationHandlerType.Sms, tenantId));

        await ManagementFixture.AssertRefusedAsync(PostgresErrorCodes.UniqueViolation,
            () => InsertAsync(New(name, NotificationHandlerType.Email, tenantId)));

        // The same host row is accepted twice, so the rule that refused the tenant's duplicate
        // does not cover rows with a null TenantId.
        await InsertAsync(New(name, NotificationHandlerType.Email));
        await InsertAsync(New(name, NotificationHandlerType.Email));
    }
}

// Starts the Management EF Core module the way a host does, builds the database from its migrations and
// runs each job of the library once, printing what it reads back. Each step works in a scope of its own,
// so that what it reads comes from the database, not from an earlier step's change tracker.
using System;
using System.Collections.Generic;
using System.Linq;
using Melteria.Management.Branch;
using Melteria.Management.EntityFrameworkCore;
using Melteria.Management.InsurerUser;
using Melteria.Management.LocalizationText;
using Melteria.Management.NotificationConfiguration;
using Melteria.Management.Platform;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

// CreateAsync builds the services of ManagementEntityFrameworkCoreModule and the modules it
// depends on; BasePath makes files such as appsettings.json be read from the executable's folder
// instead of the current directory.
using var app = await AbpApplicationFactory.CreateAsync<ManagementEntityFrameworkCoreModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
await app.InitializeAsync();

// The example starts from an empty database each run, so that what it prints is its own.
using (var scope = app.ServiceProvider.CreateScope())
{
    var database = scope.ServiceProvider.GetRequiredService<ManagementDbContext>().Database;
    // EnsureDeletedAsync drops the whole database if it exists, then MigrateAsync creates it and
    // applies all migrations, so the schema is the one the migrations describe.
    await database.EnsureDeletedAsync();
    await database.MigrateAsync();
    // The count comes from the migrations history table, so on a fresh database it equals the
    // number of migrations just applied.
    Console.WriteLine($"Applied {(await database.GetAppliedMigrationsAsync()).Count()} migrations.");
}

// Two platform users with branch roles, one role of each inactive, through IPlatformUserRepository.
var userIds = new List<Guid>();
// Each user gets its own scope and so its own context; the ids are kept so the reads below can
// look the users up.
foreach (var name in new[] { "North", "South" })
{
    using var scope = app.ServiceProvider.CreateScope();
    // Adding the user also adds the two roles reachable through UserBranchRoles; autoSave: true
    // saves at once, before this iteration's scope and context end.
    var user = await scope.ServiceProvider.GetRequiredService<IPlatformUserRepository>().InsertAsync(new PlatformUserEntity
    {
        UserId = Guid.NewGuid(),
        UserName = $"reception.{name.ToLowerInvariant()}",
        Email = $"reception.{name.ToLowerInvariant()}@clinic.example",
        PhoneNumber = "+10000000000",
        Password = "example-password",
        UserBranchRoles =
        {
            new UserBranchRole { BranchId = Guid.NewGuid(), BranchName = name, UserId = Guid.NewGuid(), RoleId = Guid.NewGuid(), Active = true },
            new UserBranchRole { BranchId = Guid.NewGuid(), BranchName = name + " Annex", UserId = Guid.NewGuid(), RoleId = Guid.NewGuid(), Active = false }
        }
    }, autoSave: true);
    userIds.Add(user.Id);
}

foreach (var id in userIds)
{
    using var scope = app.ServiceProvider.CreateScope();
    // A new scope means a new change tracker, so FindAsync reads the user from the database
    // instead of returning the instance inserted above.
    var user = await scope.ServiceProvider.GetRequiredService<IPlatformUserRepository>().FindAsync(id);
    // Roles print as branch name and state in the order they were loaded; for the first user,
    // North active and North Annex inactive.
    Console.WriteLine($"Platform user {user.UserName} <{user.Email}>: " +
        string.Join(", ", user.UserBranchRoles.Select(r => $"{r.BranchName} {(r.Active ? "active" : "inactive")}")));
}

// Notification configurations through INotificationConfigurationRepository: one inserted without
// IsEnabled, one disabled after its insert.
using (var scope = app.ServiceProvider.CreateScope())
{
    var repository = scope.ServiceProvider.GetRequiredService<INotificationConfigurationRepository>();
    // IsEnabled is not set, so this row is stored with the property's initial true.
    await repository.InsertAsync(new NotificationConfigurationEntity
    {
        NotificationName = "AppointmentReminder",
        HandlerType = NotificationHandlerType.Email,
        UserReferenceType = UserReferenceType.Patient
    }, autoSave: true);
    var sms = await repository.InsertAsync(new NotificationConfigurationEntity
    {
        NotificationName = "AppointmentReminder",
        HandlerType = NotificationHandlerType.Sms,
        UserReferenceType = UserReferenceType.Patient
    }, autoSave: true);
    // The row was saved enabled first; this change is written only by the UpdateAsync save that
    // follows.
    sms.IsEnabled = false;
    await repository.UpdateAsync(sms, autoSave: true);
    // A row under another notification name, so the reads by name can be compared with
    // GetAllAsync.
    await repository.InsertAsync(new NotificationConfigurationEntity
    {
        NotificationName = "ReportReady",
        HandlerType = NotificationHandlerType.WhatsApp,
        UserReferenceType = UserReferenceType.ReferringPhysician
    }, autoSave: true);
}

// Formats a configuration as name/handler/recipient and state, e.g.
// AppointmentReminder/Sms/Patient disabled; a null argument prints as null, so a lookup that finds
// nothing still prints a line.
static string Describe(NotificationConfigurationEntity c) =>
    c == null ? "null" : $"{c.NotificationName}/{c.HandlerType}/{c.UserReferenceType} {(c.IsEnabled ? "enabled" : "disabled")}";

using (var scope = app.ServiceProvider.CreateScope())
{
    var repository = scope.ServiceProvider.GetRequiredService<INotificationConfigurationRepository>();
    // Order sorts the described strings, so the line does not depend on the order rows come back
    // in.
    Console.WriteLine("GetListByNotificationNameAsync(AppointmentReminder): " +
        string.Join("; ", (await repository.GetListByNotificationNameAsync("AppointmentReminder")).Select(Describe).Order()));
    Console.WriteLine("GetAllEnabledByNotificationNameAsync(AppointmentReminder): " +
        string.Join("; ", (await repository.GetAllEnabledByNotificationNameAsync("AppointmentReminder")).Select(Describe)));
    Console.WriteLine("FindAsync(AppointmentReminder, Sms, Patient): " +
        Describe(await repository.FindAsync("AppointmentReminder", NotificationHandlerType.Sms, UserReferenceType.Patient)));
    // No AppointmentReminder row with WhatsApp and Patient was inserted, so this asks for a
    // combination the database does not hold.
    Console.WriteLine("FindAsync(AppointmentReminder, WhatsApp, Patient): " +
        Describe(await repository.FindAsync("AppointmentReminder", NotificationHandlerType.WhatsApp, UserReferenceType.Patient)));
    Console.WriteLine("GetAllAsync: " + string.Join("; ", (await repository.GetAllAsync()).Select(Describe).Order()));
}

// A branch, an insurer user and a localization text, through ManagementDbContext.
using (var scope = app.ServiceProvider.CreateScope())
{
    var db = scope.ServiceProvider.GetRequiredService<ManagementDbContext>();
    // Add only starts tracking; the three entities are written together by SaveChangesAsync below.
    db.Add(new BranchEntity { Code = "BR-NORTH", Name = "North Branch" });
    db.Add(new InsurerUserEntity
    {
        IdentityUserId = Guid.NewGuid(),
        ProviderId = Guid.NewGuid(),
        ProviderName = "Example Insurance",
        UserName = "claims.officer",
        Name = "Claims Officer",
        Email = "claims@insurer.example"
    });
    db.Add(new LocalizationTextEntity { ResourceName = "Management", CultureName = "en", Key = "Welcome", Value = "Welcome to the clinic" });
    await db.SaveChangesAsync();
}

using (var scope = app.ServiceProvider.CreateScope())
{
    var db = scope.ServiceProvider.GetRequiredService<ManagementDbContext>();
    // SingleAsync throws when the set has no row or more than one, so each read also checks that
    // only the row added above is there.
    var branch = await db.Set<BranchEntity>().SingleAsync();
    Console.WriteLine($"Branch {branch.Code}: {branch.Name}");
    var insurerUser = await db.Set<InsurerUserEntity>().SingleAsync();
    Console.WriteLine($"Insurer user {insurerUser.UserName} ({insurerUser.Name}, {insurerUser.Email}) of {insurerUser.ProviderName}");
    var text = await db.Set<LocalizationTextEntity>().SingleAsync();
    Console.WriteLine($"Localization text {text.ResourceName}/{text.CultureName}/{text.Key}: {text.Value}");
}

// With Services:ManagementService:UseConsul set, a Debug build of the module layers the settings
// documents kept in Consul over the application's own configuration.
if (string.Equals(app.ServiceProvider.GetRequiredService<IConfiguration>()["Services:ManagementService:UseConsul"], "true",
        StringComparison.OrdinalIgnoreCase))
{
    // The condition above matches "true" in any letter case; a missing setting is null and skips
    // this block.
    var overlay = app.ServiceProvider.GetRequiredService<IConfigurationRoot>();
    Console.WriteLine($"From the Consul document, Example:Greeting = {overlay["Example:Greeting"]}");
    Console.WriteLine($"From the application, Services:ManagementService:ConsulUri = {overlay["Services:ManagementService:ConsulUri"]}");
}

// Runs the modules' shutdown; the using declaration then disposes the application at the end of
// the program.
await app.ShutdownAsync();

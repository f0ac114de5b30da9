using System;
using System.Threading.Tasks;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

using var app = await AbpApplicationFactory.CreateAsync<ManagementEntityFrameworkCoreModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
await app.InitializeAsync();

using (var scope = app.ServiceProvider.CreateScope())
{
    var db = scope.ServiceProvider.GetRequiredService<ManagementDbContext>();
    await db.Database.MigrateAsync();
    Console.WriteLine("Migrated: " + string.Join(", ", await db.Database.GetAppliedMigrationsAsync()));
}

await app.ShutdownAsync();

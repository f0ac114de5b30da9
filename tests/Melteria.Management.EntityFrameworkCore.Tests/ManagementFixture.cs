using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Volo.Abp;
using Xunit;

namespace Melteria.Management.EntityFrameworkCore.Tests;

/// <summary>
/// Starts the module as the example does, on a database made for the run from the connection string in
/// appsettings.json (or ConnectionStrings__Default), migrates it and drops it at the end.
/// </summary>
public class ManagementFixture : IAsyncLifetime
{
    public static IConfiguration Settings { get; } = new ConfigurationBuilder()
        .SetBasePath(AppContext.BaseDirectory)
        .AddJsonFile("appsettings.json")
        .AddEnvironmentVariables()
        .Build();

    public IAbpApplicationWithInternalServiceProvider App { get; private set; }

    public static string ConnectionStringFor(string database) =>
        new NpgsqlConnectionStringBuilder(Settings.GetConnectionString("Default")) { Database = database }.ConnectionString;

    public static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync(IDictionary<string, string> settings)
    {
        var configuration = new ConfigurationBuilder().AddConfiguration(Settings).AddInMemoryCollection(settings).Build();
        var app = await AbpApplicationFactory.CreateAsync<ManagementEntityFrameworkCoreModule>(options =>
            options.Services.ReplaceConfiguration(configuration));
        await app.InitializeAsync();
        return app;
    }

    public async Task InitializeAsync()
    {
        App = await StartAsync(new Dictionary<string, string>
        {
            ["ConnectionStrings:Default"] = ConnectionStringFor("melteria_management_test_" + Guid.NewGuid().ToString("N"))
        });
        await InScopeAsync(services => services.GetRequiredService<ManagementDbContext>().Database.MigrateAsync());
    }

    public async Task DisposeAsync()
    {
        await InScopeAsync(services => services.GetRequiredService<ManagementDbContext>().Database.EnsureDeletedAsync());
        await App.ShutdownAsync();
        App.Dispose();
    }

    /// <summary>Runs the action in a scope of its own, as a request of the host would.</summary>
    public async Task<T> InScopeAsync<T>(Func<IServiceProvider, Task<T>> action)
    {
        using var scope = App.ServiceProvider.CreateScope();
        return await action(scope.ServiceProvider);
    }

    public async Task InScopeAsync(Func<IServiceProvider, Task> action)
    {
        using var scope = App.ServiceProvider.CreateScope();
        await action(scope.ServiceProvider);
    }

    /// <summary>Saves the entity through ManagementDbContext in a scope of its own.</summary>
    public Task AddAsync(object entity) => InScopeAsync(async services =>
    {
        var db = services.GetRequiredService<ManagementDbContext>();
        db.Add(entity);
        await db.SaveChangesAsync();
    });

    /// <summary>Asserts that saving fails in PostgreSQL with the given SQLSTATE.</summary>
    public static async Task AssertRefusedAsync(string sqlState, Func<Task> save)
    {
        var exception = await Assert.ThrowsAsync<DbUpdateException>(save);
        Assert.Equal(sqlState, Assert.IsType<PostgresException>(exception.InnerException).SqlState);
    }
}

[CollectionDefinition(Name)]
public class ManagementDatabaseCollection : ICollectionFixture<ManagementFixture>
{
    public const string Name = "Management database";
}

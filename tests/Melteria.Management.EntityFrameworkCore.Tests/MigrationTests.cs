/*
 * Checks the migrations in two ways. On the fixture's migrated database, it confirms that every
 * migration is applied once and that the mapped tables match what EnsureCreated builds from the
 * model in a throwaway database. On a database of its own, it steps up and down to chosen
 * migrations with rows in place and checks what happens to them. Schemas are compared as sorted
 * text from SchemaSql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace Melteria.Management.EntityFrameworkCore.Tests;

[Collection(ManagementDatabaseCollection.Name)]
public class MigrationTests
{
    private const string SchemaSql = @"
SELECT 'column ' || table_name || '.' || column_name || ' ' || data_type || ' ' || coalesce(character_maximum_length::text, '')
       || ' nullable=' || is_nullable || ' identity=' || is_identity || ' default=' || coalesce(column_default, '')
FROM information_schema.columns WHERE table_schema = 'public' AND table_name = ANY(@tables)
UNION ALL
SELECT 'index ' || indexdef FROM pg_indexes WHERE schemaname = 'public' AND tablename = ANY(@tables)
UNION ALL
SELECT 'constraint ' || c.relname || ' ' || con.conname || ' ' || pg_get_constraintdef(con.oid)
FROM pg_constraint con JOIN pg_class c ON c.oid = con.conrelid WHERE c.relname = ANY(@tables)";

    private readonly ManagementFixture _fixture;

    public MigrationTests(ManagementFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public async Task A_new_database_gets_every_migration_once_and_the_mapped_tables_as_the_model_maps_them()
    {
        await _fixture.InScopeAsync(async services =>
        {
            var db = services.GetRequiredService<ManagementDbContext>();
            // The fixture migrated this database at start-up, so the applied list must already
            // equal the full list, in the same order.
            Assert.Equal(db.Database.GetMigrations(), await db.Database.GetAppliedMigrationsAsync());

            // A second run must apply nothing, which the repeated check confirms.
            await db.Database.MigrateAsync();
            Assert.Equal(db.Database.GetMigrations(), await db.Database.GetAppliedMigrationsAsync());

            // Distinct, as several entity types may map to one table.
            var tables = db.Model.GetEntityTypes().Select(e => e.GetTableName()).Distinct().ToArray();
            var modelDatabase = ManagementFixture.ConnectionStringFor("melteria_management_model_" + Guid.NewGuid().ToString("N"));
            await using var modelDb = new ManagementDbContext(
                new DbContextOptionsBuilder<ManagementDbContext>().UseNpgsql(modelDatabase).Options);
            await modelDb.Database.EnsureCreatedAsync();
            try
            {
                // Expected comes from the model database, and both sides are read with the same
                // query. The finally block drops that database even when they differ.
                Assert.Equal(await SchemaAsync(modelDatabase, tables), await SchemaAsync(db.Database.GetConnectionString(), tables));
            }
            finally
            {
                await modelDb.Database.EnsureDeletedAsync();
            }
        });
    }

    [Fact]
    public async Task Stored_patients_get_no_identity_type_or_title_reference_and_removeUniquePlatformId_rolls_back_over_several_physicians()
    {
        // A database of its own, since this test leaves the schema at intermediate migrations.
        await using var db = new ManagementDbContext(new DbContextOptionsBuilder<ManagementDbContext>()
            .UseNpgsql(ManagementFixture.ConnectionStringFor("melteria_management_rows_" + Guid.NewGuid().ToString("N"))).Options);
        var migrator = db.GetService<IMigrator>();
        try
        {
            await migrator.MigrateAsync("20241103005751_AddAddressValueObjectToReferringPhysician");
            await db.Database.ExecuteSqlAsync(
                $"INSERT INTO \"UserManagementPatientEntity\" (\"Id\", \"PlatformUniqueId\") VALUES ({Guid.NewGuid()}, {"patient-1"})");
            // The unnest turns the one patient row into two values, one per column, named Value as
            // SqlQuery of a scalar needs, so both must be null.
            await migrator.MigrateAsync("20241216003458_removeUniquePlatformId");
            Assert.Equal(new Guid?[] { null, null }, await db.Database.SqlQuery<Guid?>(
                $"SELECT unnest(ARRAY[\"IdentityType_IdentityTypeId\", \"Title_TitleId\"]) AS \"Value\" FROM \"UserManagementPatientEntity\"").ToListAsync());

            // Down computes HashedId with create_hash, a function of the deployment's database.
            await db.Database.ExecuteSqlRawAsync(
                "CREATE FUNCTION create_hash(text) RETURNS text IMMUTABLE LANGUAGE sql AS 'SELECT encode(sha256(convert_to($1, ''UTF8'')), ''hex'')'");
            // Both physicians get the same CommissionTypeId and CommissionValue, so the count of 2
            // below shows that Down gives each row its own HashedId.
            for (var i = 0; i < 2; i++)
            {
                await db.Database.ExecuteSqlAsync(
                    $"INSERT INTO \"UserManagementPerformingPhysicianEntity\" (\"Id\", \"CommissionTypeId\", \"CommissionValue\") VALUES ({Guid.NewGuid()}, {0}, {0.0})");
            }

            // This target is older than removeUniquePlatformId by migration id, so the migrator
            // runs that migration's Down.
            await migrator.MigrateAsync("20241213083056_HandlePatientUniqeId");
            Assert.Equal(2, await db.Database.SqlQuery<int>(
                $"SELECT count(DISTINCT \"HashedId\")::int AS \"Value\" FROM \"UserManagementPerformingPhysicianEntity\"").SingleAsync());
        }
        finally
        {
            await db.Database.EnsureDeletedAsync();
        }
    }

    /// <summary>The tables' columns, indexes and constraints, a line each, in a fixed order.</summary>
    private static async Task<string> SchemaAsync(string connectionString, string[] tables)
    {
        await using var connection = new NpgsqlConnection(connectionString);
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand(SchemaSql, connection);
        command.Parameters.AddWithValue("tables", tables);
        var rows = new List<string>();
        await using var reader = await command.ExecuteReaderAsync();
        while (await reader.ReadAsync())
        {
            rows.Add(reader.GetString(0));
        }

        rows.Sort(StringComparer.Ordinal);
        return string.Join("\n", rows);
    }
}

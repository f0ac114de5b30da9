/*
 * Schema migration for the management database context that adds a nullable file id and a nullable
 * file name column to the MasterdataProviders table, and removes both on rollback. Down mirrors
 * Up, so applying and then reverting restores the table's original columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Melteria.Management.EntityFrameworkCore;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20250106193621_AddProviderContractFile")]
    public partial class AddProviderContractFile : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both columns are nullable, so existing provider rows stay valid with NULL and need
            // no default value.
            migrationBuilder.AddColumn<Guid>(
                name: "ContractFile_FileId",
                table: "MasterdataProviders",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ContractFile_FileName",
                table: "MasterdataProviders",
                type: "text",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns deletes any file ids and names stored in them, so rolling
            // back loses that data.
            migrationBuilder.DropColumn(
                name: "ContractFile_FileId",
                table: "MasterdataProviders");

            migrationBuilder.DropColumn(
                name: "ContractFile_FileName",
                table: "MasterdataProviders");
        }
    }
}

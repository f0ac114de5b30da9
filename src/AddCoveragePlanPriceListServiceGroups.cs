/*
 * An EF Core migration that stores an optional service group on coverage plan prices and on price
 * list items. Up declares the PostgreSQL enum types, including service_group_types, and then adds
 * a nullable Group column of that type to both tables. Down drops only the two columns.
 */
using System;
using Melteria.Management.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melteria.Management.Migrations
{
    [DbContext(typeof(ManagementDbContext))]
    [Migration("20240921201654_AddCoveragePlanPriceListServiceGroups")]
    /// <inheritdoc />
    public partial class AddCoveragePlanPriceListServiceGroups : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Npgsql turns these annotations into PostgreSQL enum types. They must run before the
            // column additions, because those columns use service_group_types. Enum labels are
            // case-sensitive, so stored values must be exactly First, Second or Third.
            migrationBuilder.AlterDatabase()
                .Annotation("Npgsql:Enum:appointment_send_method", "email,sms,whatsapp,chat")
                .Annotation("Npgsql:Enum:couverage_plan_co_payment_unit_as_enum", "percentage,value")
                .Annotation("Npgsql:Enum:couverage_plan_types_as_enum", "subscription,plan")
                .Annotation("Npgsql:Enum:external_request_categories", "radio,mrt,lab,report")
                .Annotation("Npgsql:Enum:external_request_statuses", "pending,accepted,rejected,document_uploaded")
                .Annotation("Npgsql:Enum:invoice_payment_action_types", "Cash,CreditCard,Voucher")
                .Annotation("Npgsql:Enum:invoice_payment_status_enum", "Pending,Completed,Cancelled")
                .Annotation("Npgsql:Enum:meta_lead_statuses", "new,open,attempted-to-contact,contacted,bad-timing,not-qualified,ended")
                .Annotation("Npgsql:Enum:patient_gender_type", "male,female")
                .Annotation("Npgsql:Enum:service_group_types", "First,Second,Third");

            // The column is nullable, so existing rows get NULL and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "Group",
                table: "CoveragePlanPrice",
                type: "service_group_types",
                nullable: true);

            // This column has the same enum type and nullability as the one on CoveragePlanPrice.
            migrationBuilder.AddColumn<string>(
                name: "Group",
                table: "CoveragePlanPriceListItem",
                type: "service_group_types",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any group values already stored.
            migrationBuilder.DropColumn(
                name: "Group",
                table: "CoveragePlanPrice");

            migrationBuilder.DropColumn(
                name: "Group",
                table: "CoveragePlanPriceListItem");
        }
    }
}

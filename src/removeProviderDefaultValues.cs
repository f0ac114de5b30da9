namespace Melteria.Management.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Melteria.Management.EntityFrameworkCore.ManagementDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20240826234344_removeProviderDefaultValues")]
    public partial class removeProviderDefaultValues : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Drops the defaults that AddDepositToMainPriceList gave the deposit columns to fill the rows
        /// that existed then.
        /// </summary>
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<decimal>(
                name: "Deposit",
                table: "MasterdataMainPriceLists",
                type: "numeric",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "numeric",
                oldDefaultValue: 0m);

            migrationBuilder.AlterColumn<decimal>(
                name: "MainPriceListDeposit",
                table: "MasterdataMainPriceListLogs",
                type: "numeric",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "numeric",
                oldDefaultValue: 0m);
        }
    }
}

namespace Zalvotia.Highway.MaintenanceVehicle;

public class MaintenanceVehicleDbContext(DbContextOptions<MaintenanceVehicleDbContext> options) : DbContext(options)
{
    public DbSet<HmvTeam> HmvTeams { get; set; }

    public DbSet<HmvTeamVehicle> HmvTeamVehicles { get; set; }

    public DbSet<HmvNotice> HmvNotices { get; set; }

    public DbSet<HmvNoticeVehicle> HmvNoticeVehicles { get; set; }
}

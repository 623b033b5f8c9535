/*
 * Wires the service layer into the host. It adds this assembly's controllers to MVC, registers its
 * AutoMapper profiles, and sets up an EF Core SQLite context for the four tables, then creates the
 * database at start-up. The profile maps each entity to its output DTO and each create/update DTO
 * back onto the entity, and the app services use these maps for every read and write.
 */
using AutoMapper;
using Microsoft.Extensions.Configuration;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Highway.MaintenanceVehicle;

[DependsOn(typeof(AbpAutoMapperModule))]
public class MaintenanceVehicleHttpApiModule : AbpModule
{
    /// <summary>
    /// Runs before ConfigureServices, so the MVC builder already includes this assembly's
    /// controllers when it is created; the name check stops the part from being added twice.
    /// </summary>
    public override void PreConfigureServices(ServiceConfigurationContext context) =>
        PreConfigure<IMvcBuilder>(mvcBuilder => mvcBuilder.AddApplicationPartIfNotExists(typeof(MaintenanceVehicleHttpApiModule).Assembly));

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<MaintenanceVehicleHttpApiModule>());

        // The Default connection string is read each time a context is resolved, so a setting
        // overridden before the host is built takes effect.
        context.Services.AddDbContext<MaintenanceVehicleDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the schema from the model only when tables are missing and never
        // migrates, so a changed entity needs a fresh database file.
        scope.ServiceProvider.GetRequiredService<MaintenanceVehicleDbContext>().Database.EnsureCreated();
    }
}

public class MaintenanceVehicleDbContext(DbContextOptions<MaintenanceVehicleDbContext> options) : DbContext(options)
{
    public DbSet<HmvTeam> HmvTeams { get; set; }

    public DbSet<HmvTeamVehicle> HmvTeamVehicles { get; set; }

    public DbSet<HmvNotice> HmvNotices { get; set; }

    public DbSet<HmvNoticeVehicle> HmvNoticeVehicles { get; set; }
}

public class MaintenanceVehicleApplicationAutoMapperProfile : Profile
{
    public MaintenanceVehicleApplicationAutoMapperProfile()
    {
        CreateMap<HmvTeam, HmvTeamDto>();
        CreateMap<CreateUpdateHmvTeamDto, HmvTeam>();

        CreateMap<HmvTeamVehicle, HmvTeamVehicleDto>();
        CreateMap<CreateUpdateHmvTeamVehicleDto, HmvTeamVehicle>();

        CreateMap<HmvNotice, HmvNoticeDto>();
        CreateMap<CreateUpdateHmvNoticeDto, HmvNotice>();

        CreateMap<HmvNoticeVehicle, HmvNoticeVehicleDto>();
        CreateMap<CreateUpdateHmvNoticeVehicleDto, HmvNoticeVehicle>();
    }
}

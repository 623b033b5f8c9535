/*
 * Boots the web host: registers the module tree rooted at HostModule, initializes it, then serves
 * static files, Razor Pages and API controllers.
 */
using Volo.Abp.Modularity;
using Zalvotia.Highway.MaintenanceVehicle.Web;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<HostModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.UseStaticFiles();
app.MapRazorPages();
app.MapControllers();
app.Run();

[DependsOn(typeof(MaintenanceVehicleWebModule))]
public class HostModule : AbpModule;

/*
 * Registers the web layer as an ABP module on top of the HTTP API, shared theme and AutoMapper
 * modules. In pre-configuration it ties data-annotation localization in this assembly to the
 * module's resource and adds the assembly as an MVC application part so its Razor pages are
 * discovered. In configuration it adds the menu contributor and the embedded files, and registers
 * the AutoMapper object mapper with validated maps.
 */
using Zalvotia.Highway.MaintenanceVehicle.Web.Menus;
using Volo.Abp.Modularity;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Zalvotia.Highway.MaintenanceVehicle.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Bundling;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Toolbars;
using Volo.Abp.UI.Navigation;
using Zalvotia.Highway.MaintenanceVehicle;
using Volo.Abp.AutoMapper;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Highway.MaintenanceVehicle.Web;

[DependsOn(
    typeof(MaintenanceVehicleHttpApiModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]
public class MaintenanceVehicleWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Display names in this assembly's view models, such as "HmvTeamName", are looked up
            // in MaintenanceVehicleResource.
            options.AddAssemblyResource(typeof(MaintenanceVehicleResource), typeof(MaintenanceVehicleWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The assembly is added only when it is not already registered, so a host that added
            // it does not get a duplicate part.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(MaintenanceVehicleWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new MaintenanceVehicleMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<MaintenanceVehicleWebModule>();
        });

        // Registers an object mapper keyed to this module type, which the page base class selects
        // as its ObjectMapperContext.
        context.Services.AddAutoMapperObjectMapper<MaintenanceVehicleWebModule>();

        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, AutoMapper checks every profile in this assembly, so a
            // destination member left unmapped and not ignored becomes a configuration error.
            options.AddMaps<MaintenanceVehicleWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
            
        });
    }
}

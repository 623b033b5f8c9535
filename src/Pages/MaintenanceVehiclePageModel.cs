/*
 * Base for the module's page models; it sets the localization resource and selects the object
 * mapper registered for the web module, so ObjectMapper.Map uses this module's profiles.
 */
using Zalvotia.Highway.MaintenanceVehicle.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages;

public abstract class MaintenanceVehiclePageModel : AbpPageModel
{
    protected MaintenanceVehiclePageModel()
    {
        LocalizationResourceType = typeof(MaintenanceVehicleResource);
        ObjectMapperContext = typeof(MaintenanceVehicleWebModule);
    }
}

/*
 * Page model for the module's landing page; GET does no work.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle;

public class IndexModel : MaintenanceVehiclePageModel
{
    public void OnGet()
    {

    }
}

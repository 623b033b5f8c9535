/*
 * Notice list page whose GET handler does no work and loads no data.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice;

public class IndexModel : MaintenanceVehiclePageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask.ConfigureAwait(false);
    }
}

/*
 * Page model for the team list page; GET completes at once and loads no data.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeam;

public class IndexModel : MaintenanceVehiclePageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask.ConfigureAwait(false);
    }
}

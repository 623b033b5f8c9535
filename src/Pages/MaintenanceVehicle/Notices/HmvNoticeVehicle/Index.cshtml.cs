/*
 * Page model for the notice-vehicle list page; OnGetAsync awaits a completed task and sets no
 * state.
 */
using System.Threading.Tasks;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNoticeVehicle
{
    public class IndexModel : MaintenanceVehiclePageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask.ConfigureAwait(false);
        }
    }
}

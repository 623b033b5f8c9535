/*
 * Page model for the maintenance-vehicle home page; OnGet does nothing.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Home
{
    public class IndexModel : PageModel
    {
        public void OnGet()
        {

        }
    }
}

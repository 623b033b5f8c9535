/*
 * Shared base for team-vehicle dialogs. Its GET fills a pick list with every team, labelled by
 * name and valued by the team Id.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeamVehicle;

public abstract class HmvTeamVehiclePageModel : MaintenanceVehiclePageModel
{
    public List<SelectListItem> Teams { get; set; }

    public virtual async Task OnGetAsync()
    {
        var teams = await LazyServiceProvider.LazyGetRequiredService<IHmvTeamAppService>().GetListAsync(new()).ConfigureAwait(false);
        Teams = teams.Items.Select(team => new SelectListItem(team.Name, team.Id.ToString())).ToList();
    }
}

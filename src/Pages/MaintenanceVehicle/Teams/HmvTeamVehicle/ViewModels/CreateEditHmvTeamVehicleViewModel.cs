/*
 * Form fields bound when creating or editing a team vehicle; labels come from the Display keys.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeamVehicle.ViewModels;

public class CreateEditHmvTeamVehicleViewModel
{
    [Display(Name = "HmvTeamVehicleTeamId")]
    public Guid TeamId { get; set; }

    [Display(Name = "HmvTeamVehiclePlateNumber")]
    public string PlateNumber { get; set; }
}

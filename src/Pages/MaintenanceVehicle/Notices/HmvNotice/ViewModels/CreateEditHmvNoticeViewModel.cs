/*
 * Form fields bound when creating or editing a notice; each Display name is the label key passed
 * to data-annotation localization.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice.ViewModels;

public class CreateEditHmvNoticeViewModel
{
    [Display(Name = "HmvNoticeTitle")]
    public string Title { get; set; }

    [Display(Name = "HmvNoticeContent")]
    public string Content { get; set; }

    [Display(Name = "Menu:HmvTeamVehicle")]
    public List<Guid> VehicleIds { get; set; }
}

/*
 * Holds the form fields for creating or editing a team. Each Display name is a localization key,
 * resolved through the resource the web module registers for this assembly.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeam.ViewModels;

public class CreateEditHmvTeamViewModel
{
    [Display(Name = "HmvTeamName")]
    public string Name { get; set; }

    [Display(Name = "HmvTeamImgUrl")]
    public string ImgUrl { get; set; }

    [Display(Name = "HmvTeamRemark")]
    public string Remark { get; set; }

    [Display(Name = "HmvTeamImId")]
    public string ImId { get; set; }
    
}

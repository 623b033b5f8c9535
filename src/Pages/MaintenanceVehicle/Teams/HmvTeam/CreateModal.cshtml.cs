/*
 * Handles the post from the team creation modal. The bound form view model is mapped to the create
 * DTO and passed to the team service, and the method returns an empty 204 response.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Zalvotia.Highway.MaintenanceVehicle.Teams;
using Zalvotia.Highway.MaintenanceVehicle.Teams.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeam.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeam;

public class CreateModalModel : MaintenanceVehiclePageModel
{
    private readonly IHmvTeamAppService _service;

    /// <summary>
    /// Binds from posted form fields only, because SupportsGet is not set.
    /// </summary>
    [BindProperty]
    public CreateEditHmvTeamViewModel ViewModel { get; set; }

    public CreateModalModel(IHmvTeamAppService service)
    {
        _service = service;
    }
    
    
    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvTeamViewModel, CreateUpdateHmvTeamDto>(ViewModel);

        
        
        await _service.CreateAsync(input).ConfigureAwait(false);
        // Returns 204 with no body instead of re-rendering the page.
        return NoContent();
        
    }
}

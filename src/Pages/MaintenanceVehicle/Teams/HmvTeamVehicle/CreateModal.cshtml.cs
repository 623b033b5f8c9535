/*
 * Handles the post from the team-vehicle creation modal. The bound view model is mapped to the
 * create DTO through the web profile, passed to the team-vehicle service, and answered with an
 * empty 204 response. Its base class is HmvTeamVehiclePageModel.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Zalvotia.Highway.MaintenanceVehicle.Teams;
using Zalvotia.Highway.MaintenanceVehicle.Teams.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeamVehicle.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;


namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeamVehicle;

public class CreateModalModel : HmvTeamVehiclePageModel
{
    private readonly IHmvTeamVehicleAppService _service;

    /// <summary>
    /// Binds from posted form fields only, because SupportsGet is not set.
    /// </summary>
    [BindProperty]
    public CreateEditHmvTeamVehicleViewModel ViewModel { get; set; }

    public CreateModalModel(IHmvTeamVehicleAppService service)
    {
        _service = service;
    }
    
    
    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvTeamVehicleViewModel, CreateUpdateHmvTeamVehicleDto>(ViewModel);

        
        
        await _service.CreateAsync(input).ConfigureAwait(false);
        // Returns 204 with no body, so no page is re-rendered after creation.
        return NoContent();
        
    }
}

/*
 * Loads and saves one team in an edit modal. GET reads the team by Id and maps it into the view
 * model that fills the form. POST maps the submitted view model to the update DTO and sends it
 * with the same Id.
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

public class EditModalModel : MaintenanceVehiclePageModel
{
    private readonly IHmvTeamAppService _service;

    /// <summary>
    /// On GET, Id binds from the request because SupportsGet is set, and HiddenInput renders it as
    /// a hidden field so that the POST carries it back.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditHmvTeamViewModel ViewModel { get; set; }

    public EditModalModel(IHmvTeamAppService service)
    {
        _service = service;
    }
    
    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<HmvTeamDto, CreateEditHmvTeamViewModel>(dto);
    }
    
    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvTeamViewModel, CreateUpdateHmvTeamDto>(ViewModel);

        // The Id passed here comes from the hidden field, not from the view model, which has no Id
        // member.
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        return NoContent();
    }
}

/*
 * Loads and saves one team vehicle in an edit modal. GET runs the base page's GET and then fills
 * the form from the vehicle read by Id. POST maps the form to the update DTO and sends it with the
 * Id returned from the hidden field.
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

public class EditModalModel : HmvTeamVehiclePageModel
{
    private readonly IHmvTeamVehicleAppService _service;

    /// <summary>
    /// SupportsGet lets GET bind Id from the request, and HiddenInput writes it into the form so
    /// that the POST returns it.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditHmvTeamVehicleViewModel ViewModel { get; set; }

    public EditModalModel(IHmvTeamVehicleAppService service)
    {
        _service = service;
    }
    
    public override async Task OnGetAsync()
    {
        // The base handler is awaited first, so whatever it prepares is in place before the view
        // model is loaded.
        await base.OnGetAsync().ConfigureAwait(false);
        
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<HmvTeamVehicleDto, CreateEditHmvTeamVehicleViewModel>(dto);
    }
    
    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvTeamVehicleViewModel, CreateUpdateHmvTeamVehicleDto>(ViewModel);

        // The record is chosen by the bound Id, because the view model carries no key of its own.
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        return NoContent();
    }
}

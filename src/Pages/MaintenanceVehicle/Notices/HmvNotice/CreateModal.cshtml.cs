/*
 * Backs the create-notice dialog. On GET it loads every team vehicle into a pick list labelled by
 * plate number with the Id as value; on POST it maps the bound form to the service input and
 * creates the notice together with its vehicle links.
 */
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice.ViewModels;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice;

public class CreateModalModel : MaintenanceVehiclePageModel
{
    private readonly IHmvNoticeAppService _service;

    [BindProperty]
    public CreateEditHmvNoticeViewModel ViewModel { get; set; }

    public List<SelectListItem> Vehicles { get; set; }

    public CreateModalModel(IHmvNoticeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // The vehicle service is resolved only in the GET handler, and every vehicle is listed,
        // unpaged.
        var vehicles = await LazyServiceProvider.LazyGetRequiredService<IHmvTeamVehicleAppService>().GetListAsync(new()).ConfigureAwait(false);
        Vehicles = vehicles.Items.Select(vehicle => new SelectListItem(vehicle.PlateNumber, vehicle.Id.ToString())).ToList();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvNoticeViewModel, CreateUpdateHmvNoticeDto>(ViewModel);

        await _service.CreateAsync(input).ConfigureAwait(false);
        // Vehicles is not refilled on POST because no page is rendered here; success always yields
        // an empty 204.
        return NoContent();
    }
}

/*
 * Backs the edit dialog for one notice-to-vehicle record. GET loads the record by the query Id
 * into the form; POST maps the form back and overwrites its notice, vehicle, read flag and time.
 */
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNoticeVehicle.ViewModels;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNoticeVehicle;

public class EditModalModel : MaintenanceVehiclePageModel
{
    private readonly IHmvNoticeVehicleAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditHmvNoticeVehicleViewModel ViewModel { get; set; }

    public EditModalModel(IHmvNoticeVehicleAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<HmvNoticeVehicleDto, CreateEditHmvNoticeVehicleViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvNoticeVehicleViewModel, CreateUpdateHmvNoticeVehicleDto>(ViewModel);

        // All four fields are replaced from the freshly bound form, so a field left out of the
        // post is written as its default, such as IsRead false or an empty NoticeId.
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        return NoContent();
    }
}

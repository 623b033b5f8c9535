/*
 * Backs the edit-notice dialog. The Id is bound from the query on both GET and POST; GET fills the
 * form from the stored notice, and POST maps the form back and updates that notice.
 */
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice.ViewModels;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice;

public class EditModalModel : MaintenanceVehiclePageModel
{
    private readonly IHmvNoticeAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditHmvNoticeViewModel ViewModel { get; set; }

    public EditModalModel(IHmvNoticeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<HmvNoticeDto, CreateEditHmvNoticeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditHmvNoticeViewModel, CreateUpdateHmvNoticeDto>(ViewModel);

        // UpdateAsync is not overridden for notices, so only the notice's own fields change;
        // vehicle IDs posted here neither add nor remove delivery rows.
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        return NoContent();
    }
}

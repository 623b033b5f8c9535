
namespace Zalvotia.Highway.MaintenanceVehicle;

[Route("api/maintenance-vehicle")]
public class MaintenanceVehicleController : ControllerBase
{
    [HttpGet("team")]
    public virtual Task<PagedResultDto<HmvTeamDto>> GetTeamsAsync([FromServices] IHmvTeamAppService service, PagedAndSortedResultRequestDto input) => service.GetListAsync(input);

    [HttpGet("team-vehicle")]
    public virtual Task<PagedResultDto<HmvTeamVehicleDto>> GetTeamVehiclesAsync([FromServices] IHmvTeamVehicleAppService service, PagedAndSortedResultRequestDto input) => service.GetListAsync(input);

    [HttpGet("notice")]
    public virtual Task<PagedResultDto<HmvNoticeDto>> GetNoticesAsync([FromServices] IHmvNoticeAppService service, PagedAndSortedResultRequestDto input) => service.GetListAsync(input);

    [HttpGet("notice-vehicle")]
    public virtual Task<PagedResultDto<HmvNoticeVehicleDto>> GetNoticeVehiclesAsync([FromServices] IHmvNoticeVehicleAppService service, PagedAndSortedResultRequestDto input) => service.GetListAsync(input);
}

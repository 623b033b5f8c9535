/*
 * Exposes read-only JSON endpoints under api/maintenance-vehicle that list every team, team
 * vehicle, notice and notice-vehicle record. Each action takes its app service from the request's
 * services and passes a freshly made default request object, so callers cannot page or sort
 * through these routes.
 */
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Highway.MaintenanceVehicle;

[Route("api/maintenance-vehicle")]
public class MaintenanceVehicleController : ControllerBase
{
    [HttpGet("team")]
    public virtual Task<PagedResultDto<HmvTeamDto>> GetTeamsAsync([FromServices] IHmvTeamAppService service) => service.GetListAsync(new());

    [HttpGet("team-vehicle")]
    public virtual Task<PagedResultDto<HmvTeamVehicleDto>> GetTeamVehiclesAsync([FromServices] IHmvTeamVehicleAppService service) => service.GetListAsync(new());

    [HttpGet("notice")]
    public virtual Task<PagedResultDto<HmvNoticeDto>> GetNoticesAsync([FromServices] IHmvNoticeAppService service) => service.GetListAsync(new());

    [HttpGet("notice-vehicle")]
    public virtual Task<PagedResultDto<HmvNoticeVehicleDto>> GetNoticeVehiclesAsync([FromServices] IHmvNoticeVehicleAppService service) => service.GetListAsync(new());
}

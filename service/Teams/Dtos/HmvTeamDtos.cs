/*
 * Output and input shapes for teams and team vehicles; a vehicle points at its team only through
 * the TeamId Guid.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Teams.Dtos;

public record HmvTeamDto(string Name, string ImgUrl, string Remark, string ImId) : EntityDto<Guid>;

public record CreateUpdateHmvTeamDto(string Name, string ImgUrl, string Remark, string ImId);

public record HmvTeamVehicleDto(Guid TeamId, string PlateNumber) : EntityDto<Guid>;

public record CreateUpdateHmvTeamVehicleDto(Guid TeamId, string PlateNumber);

/*
 * Output and input shapes for notices and their per-vehicle delivery records; the notice input
 * also carries the vehicle IDs to notify.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Notices.Dtos;

public record HmvNoticeDto(string Title, string Content) : EntityDto<Guid>;

public record CreateUpdateHmvNoticeDto(string Title, string Content, List<Guid> VehicleIds);

public record HmvNoticeVehicleDto(Guid NoticeId, Guid VehicleId, bool IsRead, DateTime RealTime) : EntityDto<Guid>;

public record CreateUpdateHmvNoticeVehicleDto(Guid NoticeId, Guid VehicleId, bool IsRead, DateTime RealTime);

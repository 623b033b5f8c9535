
namespace Zalvotia.Highway.MaintenanceVehicle.Notices.Dtos;

public class HmvNoticeDto : EntityDto<Guid>
{
    public string Title { get; set; }

    public string Content { get; set; }
}

public class CreateUpdateHmvNoticeDto
{
    public string Title { get; set; }

    public string Content { get; set; }

    public List<Guid> VehicleIds { get; set; }
}

public class HmvNoticeVehicleDto : EntityDto<Guid>
{
    public Guid NoticeId { get; set; }

    public Guid VehicleId { get; set; }

    public bool IsRead { get; set; }

    public DateTime RealTime { get; set; }
}

public class CreateUpdateHmvNoticeVehicleDto
{
    public Guid NoticeId { get; set; }

    public Guid VehicleId { get; set; }

    public bool IsRead { get; set; }

    public DateTime RealTime { get; set; }
}

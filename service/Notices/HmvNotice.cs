/*
 * Stored notice text, plus the link row that records for each vehicle whether it has read a
 * notice, along with a time value.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Notices;

public class HmvNotice : Entity<Guid>
{
    public string Title { get; set; }

    public string Content { get; set; }
}

public class HmvNoticeVehicle : Entity<Guid>
{
    public Guid NoticeId { get; set; }

    public Guid VehicleId { get; set; }

    public bool IsRead { get; set; }

    public DateTime RealTime { get; set; }
}


namespace Zalvotia.Highway.MaintenanceVehicle.Teams.Dtos;

public class HmvTeamDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string ImgUrl { get; set; }

    public string Remark { get; set; }

    public string ImId { get; set; }
}

public class CreateUpdateHmvTeamDto
{
    public string Name { get; set; }

    public string ImgUrl { get; set; }

    public string Remark { get; set; }

    public string ImId { get; set; }
}

public class HmvTeamVehicleDto : EntityDto<Guid>
{
    public Guid TeamId { get; set; }

    public string PlateNumber { get; set; }
}

public class CreateUpdateHmvTeamVehicleDto
{
    public Guid TeamId { get; set; }

    public string PlateNumber { get; set; }
}

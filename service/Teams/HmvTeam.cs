/*
 * Stored team profile, plus the vehicle rows assigned to a team by TeamId, each with its plate
 * number.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Teams;

public class HmvTeam : Entity<Guid>
{
    public string Name { get; set; }

    public string ImgUrl { get; set; }

    public string Remark { get; set; }

    public string ImId { get; set; }
}

public class HmvTeamVehicle : Entity<Guid>
{
    public Guid TeamId { get; set; }

    public string PlateNumber { get; set; }
}

/*
 * Plain CRUD services for teams and team vehicles. Each interface fixes the DTO and input types,
 * and each class adds nothing to the shared base, so reads, creates and updates all go through its
 * generic EF Core and mapping steps.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Teams;

public interface IHmvTeamAppService : ICrudAppService<HmvTeamDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvTeamDto>;

public class HmvTeamAppService(MaintenanceVehicleDbContext dbContext, IObjectMapper objectMapper)
    : CrudAppService<HmvTeam, HmvTeamDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvTeamDto>(dbContext, objectMapper), IHmvTeamAppService;

public interface IHmvTeamVehicleAppService : ICrudAppService<HmvTeamVehicleDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvTeamVehicleDto>;

public class HmvTeamVehicleAppService(MaintenanceVehicleDbContext dbContext, IObjectMapper objectMapper)
    : CrudAppService<HmvTeamVehicle, HmvTeamVehicleDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvTeamVehicleDto>(dbContext, objectMapper), IHmvTeamVehicleAppService;

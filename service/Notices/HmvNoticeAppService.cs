/*
 * CRUD services over notices and notice-vehicle rows; creating a notice also fans it out into one
 * delivery row for each chosen vehicle.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Notices;

public interface IHmvNoticeAppService : ICrudAppService<HmvNoticeDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvNoticeDto>;

public class HmvNoticeAppService(MaintenanceVehicleDbContext dbContext, IObjectMapper objectMapper)
    : CrudAppService<HmvNotice, HmvNoticeDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvNoticeDto>(dbContext, objectMapper), IHmvNoticeAppService
{
    public override async Task<HmvNoticeDto> CreateAsync(CreateUpdateHmvNoticeDto input)
    {
        // The base call saves the notice first, so its generated Id exists before the delivery
        // rows refer to it.
        var notice = await base.CreateAsync(input).ConfigureAwait(false);
        // A null list counts as empty, so the notice is still saved with no rows, and duplicate
        // IDs give duplicate rows. For example, two IDs give two rows, each with IsRead false and
        // RealTime at its default value.
        dbContext.AddRange((input.VehicleIds ?? []).Select(vehicleId => new HmvNoticeVehicle { NoticeId = notice.Id, VehicleId = vehicleId }));
        await dbContext.SaveChangesAsync().ConfigureAwait(false);

        return notice;
    }
}

public interface IHmvNoticeVehicleAppService : ICrudAppService<HmvNoticeVehicleDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvNoticeVehicleDto>;

public class HmvNoticeVehicleAppService(MaintenanceVehicleDbContext dbContext, IObjectMapper objectMapper)
    : CrudAppService<HmvNoticeVehicle, HmvNoticeVehicleDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateHmvNoticeVehicleDto>(dbContext, objectMapper), IHmvNoticeVehicleAppService;

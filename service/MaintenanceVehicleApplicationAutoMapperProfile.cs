using AutoMapper;

namespace Zalvotia.Highway.MaintenanceVehicle;

public class MaintenanceVehicleApplicationAutoMapperProfile : Profile
{
    public MaintenanceVehicleApplicationAutoMapperProfile()
    {
        CreateMap<HmvTeam, HmvTeamDto>();
        CreateMap<CreateUpdateHmvTeamDto, HmvTeam>();

        CreateMap<HmvTeamVehicle, HmvTeamVehicleDto>();
        CreateMap<CreateUpdateHmvTeamVehicleDto, HmvTeamVehicle>();

        CreateMap<HmvNotice, HmvNoticeDto>();
        CreateMap<CreateUpdateHmvNoticeDto, HmvNotice>();

        CreateMap<HmvNoticeVehicle, HmvNoticeVehicleDto>();
        CreateMap<CreateUpdateHmvNoticeVehicleDto, HmvNoticeVehicle>();
    }
}

/*
 * Declares the AutoMapper maps the web layer uses between application-service DTOs and page view
 * models. Teams, team vehicles, notices and notice vehicles each get two maps: one fills the edit
 * form from a read DTO, and the other turns the posted form into the create/update DTO.
 */
using AutoMapper;
using Zalvotia.Highway.MaintenanceVehicle.Teams.Dtos;
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeam.ViewModels;
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Teams.HmvTeamVehicle.ViewModels;
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNotice.ViewModels;
using Zalvotia.Highway.MaintenanceVehicle.Notices.Dtos;
using Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNoticeVehicle.ViewModels;

namespace Zalvotia.Highway.MaintenanceVehicle.Web;

public class MaintenanceVehicleWebAutoMapperProfile : Profile
{
    public MaintenanceVehicleWebAutoMapperProfile()
    {
        CreateMap<HmvTeamDto, CreateEditHmvTeamViewModel>();
        CreateMap<CreateEditHmvTeamViewModel, CreateUpdateHmvTeamDto>();

        CreateMap<HmvTeamVehicleDto, CreateEditHmvTeamVehicleViewModel>();
        CreateMap<CreateEditHmvTeamVehicleViewModel, CreateUpdateHmvTeamVehicleDto>();


        CreateMap<HmvNoticeDto, CreateEditHmvNoticeViewModel>()
            .ForMember(x => x.VehicleIds, options => options.Ignore());
        CreateMap<CreateEditHmvNoticeViewModel, CreateUpdateHmvNoticeDto>();

        CreateMap<HmvNoticeVehicleDto, CreateEditHmvNoticeVehicleViewModel>();
        CreateMap<CreateEditHmvNoticeVehicleViewModel, CreateUpdateHmvNoticeVehicleDto>();
    }
}

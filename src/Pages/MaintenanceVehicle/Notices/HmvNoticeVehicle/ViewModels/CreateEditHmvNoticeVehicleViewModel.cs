/*
 * Form fields for creating or editing a notice-vehicle entry: the notice and vehicle ids, whether
 * it has been read, and a time. Each Display attribute gives the name used for that field's label.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Pages.MaintenanceVehicle.Notices.HmvNoticeVehicle.ViewModels
{
    public class CreateEditHmvNoticeVehicleViewModel
    {
        [Display(Name = "HmvNoticeVehicleNoticeId")]
        public Guid NoticeId { get; set; }

        [Display(Name = "HmvNoticeVehicleVehicleId")]
        public Guid VehicleId { get; set; }

        [Display(Name = "HmvNoticeVehicleIsRead")]
        public bool IsRead { get; set; }

        [Display(Name = "HmvNoticeVehicleRealTime")]
        public DateTime RealTime { get; set; }
    }
}

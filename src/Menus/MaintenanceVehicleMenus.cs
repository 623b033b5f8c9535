/*
 * Menu item names used by the menu contributor; each joins Prefix, a dot and its own suffix, so
 * HmvTeam is "MaintenanceVehicle.HmvTeam".
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Web.Menus
{
    public class MaintenanceVehicleMenus
    {
        public const string Prefix = "MaintenanceVehicle";

        public const string Home = Prefix + ".Home";

        public const string HmvTeam = Prefix + ".HmvTeam";

        public const string HmvTeamVehicle = Prefix + ".HmvTeamVehicle";

        public const string HmvRecord = Prefix + ".HmvRecord";

        public const string HmvNotice = Prefix + ".HmvNotice";

        public const string HmvNoticeVehicle = Prefix + ".HmvNoticeVehicle";
    }
}

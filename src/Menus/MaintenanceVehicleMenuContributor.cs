/*
 * Adds the maintenance-vehicle entries to the application's main menu. ConfigureMenuAsync passes
 * only the main menu on to ConfigureMainMenu. That method builds a group holding Home and any
 * permitted team pages, attaches the group, and then appends any permitted notice pages as
 * top-level items after it.
 */
using Zalvotia.Highway.MaintenanceVehicle.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Highway.MaintenanceVehicle.Web.Menus
{
    public class MaintenanceVehicleMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Any other menu is returned unchanged.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenu(context).ConfigureAwait(false);
            }
        }

        private async Task ConfigureMainMenu(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<MaintenanceVehicleResource>();

            var groupItem = new ApplicationMenuItem(MaintenanceVehicleMenus.Prefix, l["Menu:MaintenanceVehicle"],"~/MaintenanceVehicle", icon: "fa fa-globe");

            // nameof yields the last identifier, so this link is "/MaintenanceVehicle/Home"; Home
            // is added without a permission check.
            groupItem.AddItem(new ApplicationMenuItem(MaintenanceVehicleMenus.Home, l["Menu:Home"], $"/{nameof(MaintenanceVehicle)}/Home"));

            // Each item below is added only when the current user holds the named permission
            // string.
            if (await context.IsGrantedAsync("Zalvotia.Hightway.MaintenanceVehicle.HmvTeam"))
            {
                groupItem.AddItem(new ApplicationMenuItem(MaintenanceVehicleMenus.HmvTeam, l["Menu:HmvTeam"], $"/{nameof(MaintenanceVehicle)}/Teams/HmvTeam"));
            }

            if (await context.IsGrantedAsync("Zalvotia.Hightway.MaintenanceVehicle.HmvTeamVehicle"))
            {
                groupItem.AddItem(new ApplicationMenuItem(MaintenanceVehicleMenus.HmvTeamVehicle, l["Menu:HmvTeamVehicle"], $"/{nameof(MaintenanceVehicle)}/Teams/HmvTeamVehicle"));
            }

            // The group is attached only once it holds at least one child.
            if (groupItem.Items.Count > 0)
            {
                context.Menu.AddItem(groupItem);
            }

            // Notice pages go on the main menu itself, not inside the group, so they follow it.
            if (await context.IsGrantedAsync("Zalvotia.Hightway.MaintenanceVehicle.HmvNotice"))
            {
                context.Menu.AddItem(new ApplicationMenuItem(MaintenanceVehicleMenus.HmvNotice, l["Menu:HmvNotice"],$"/{nameof(MaintenanceVehicle)}/Notices/HmvNotice"));
            }

            if (await context.IsGrantedAsync("Zalvotia.Hightway.MaintenanceVehicle.HmvNoticeVehicle"))
            {
                context.Menu.AddItem(new ApplicationMenuItem(MaintenanceVehicleMenus.HmvNoticeVehicle, l["Menu:HmvNoticeVehicle"], $"/{nameof(MaintenanceVehicle)}/Notices/HmvNoticeVehicle"));
            }
        }
    }
}

/*
 * Empty marker type that names the localization resource; it has no members.
 */
namespace Zalvotia.Highway.MaintenanceVehicle.Localization;

public class MaintenanceVehicleResource;

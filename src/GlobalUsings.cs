global using Microsoft.AspNetCore.Mvc;
global using Microsoft.AspNetCore.Mvc.Rendering;
global using System.ComponentModel.DataAnnotations;
global using Zalvotia.Highway.MaintenanceVehicle.Notices;
global using Zalvotia.Highway.MaintenanceVehicle.Notices.Dtos;
global using Zalvotia.Highway.MaintenanceVehicle.Teams;

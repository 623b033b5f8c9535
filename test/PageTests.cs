/*
 * End-to-end checks that boot the real host in memory, drive the Razor dialogs through GET and
 * form POST the way a browser does, and read results back through the JSON list API. Each instance
 * gets its own client on a fresh temporary SQLite file, so checks never share data. The menu
 * checks match the rendered HTML for entry order and for filtering by granted names.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Highway.MaintenanceVehicle.Tests;

public class PageTests
{
    /// <summary>
    /// xUnit makes a new instance for every fact, so each one starts with an empty database.
    /// </summary>
    private readonly HttpClient _client = Client();

    /// <summary>
    /// Removed settings are blanked rather than deleted; that is enough, because the grant check
    /// compares values and an empty value never equals a menu name.
    /// </summary>
    private static HttpClient Client(params string[] removedSettings) => new WebApplicationFactory<Program>().WithWebHostBuilder(host =>
    {
        // GetTempFileName creates an empty file, and EnsureCreated adds the tables because the
        // file has none.
        host.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName());
        Array.ForEach(removedSettings, setting => host.UseSetting(setting, ""));
    }).CreateClient();

    // Opens a dialog and posts its ViewModel fields with its antiforgery token, as the browser does.
    private async Task<string> PostAsync(string dialog, params string[] fields)
    {
        dialog = "/MaintenanceVehicle/" + dialog;
        var form = await _client.GetStringAsync(dialog);
        // Takes the antiforgery token from the hidden input of the rendered form; Razor Pages
        // rejects a POST that lacks it.
        var token = Regex.Match(form, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        var response = await _client.PostAsync(dialog, new FormUrlEncodedContent(
            fields.Chunk(2).Select(f => KeyValuePair.Create("ViewModel." + f[0], f[1])).Append(KeyValuePair.Create("__RequestVerificationToken", token))));
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // Returns the GET page so callers can check what the form showed before posting.
        return form;
    }

    private async Task<string[]> ListAsync(string api, params string[] fields) =>
        [.. (await _client.GetFromJsonAsync<JsonElement>("/api/maintenance-vehicle/" + api)).GetProperty("items").EnumerateArray()
            .Select(item => string.Join(" ", fields.Select(item.GetProperty)))];

    // The menu holds exactly these entries, in order, above the page's heading.
    private static void AssertMenu(string page, string heading, params string[] entries) =>
        Assert.Matches($"<nav>\\s*<a[^>]*>{string.Join("</a>\\s*<a[^>]*>", entries)}</a>\\s*</nav>\\s*<main><h1>{heading}</h1>", page);

    [Fact]
    public async Task Home_page_shows_the_localized_menu_of_granted_entries() => AssertMenu(await _client.GetStringAsync("/MaintenanceVehicle/Home"),
        "Home", "MaintenanceVehicle", "Home", "Teams", "Team vehicles", "Notices", "Notice vehicles");

    [Fact]
    public async Task Landing_page_menu_leaves_out_entries_not_granted() => AssertMenu(
        await Client("GrantedPermissions:0", "GrantedPermissions:1", "GrantedPermissions:3").GetStringAsync("/MaintenanceVehicle"), "MaintenanceVehicle", "MaintenanceVehicle", "Home", "Notices");

    [Fact]
    public async Task Teams_and_team_vehicles_are_created_listed_and_edited()
    {
        Assert.Contains("\"team\"", await _client.GetStringAsync("/MaintenanceVehicle/Teams/HmvTeam"));
        await PostAsync("Teams/HmvTeam/CreateModal", "Name", "North", "Remark", "");
        await PostAsync("Teams/HmvTeam/CreateModal", "Name", "South", "Remark", "hills");
        // The index assertions rely on the list following insert order, so teams[0] is North and
        // teams[1] is South.
        var teams = await ListAsync("team", "id");
        // The edit form must show the stored name before the post renames it; Remark is not posted
        // here, and the next assertion expects it to be blank.
        Assert.Contains("value=\"North\"", await PostAsync("Teams/HmvTeam/EditModal?id=" + teams[0], "Name", "East"));
        Assert.Equal(["East ", "South hills"], await ListAsync("team", "name", "remark"));

        var form = await PostAsync("Teams/HmvTeamVehicle/CreateModal", "TeamId", teams[0], "PlateNumber", "A-1");
        // The vehicle dialog's GET filled its team pick list, so South's Id appears as an option
        // value.
        Assert.Contains($"\"{teams[1]}\">South</option>", form);
        Assert.Equal($"{teams[0]} A-1", (await ListAsync("team-vehicle", "teamId", "plateNumber")).Single());
        await PostAsync("Teams/HmvTeamVehicle/EditModal?id=" + (await ListAsync("team-vehicle", "id"))[0], "TeamId", teams[1], "PlateNumber", "B-2");
        Assert.Equal($"{teams[1]} B-2", (await ListAsync("team-vehicle", "teamId", "plateNumber")).Single());
    }

    [Fact]
    public async Task Notices_are_sent_to_the_chosen_vehicles_edited_and_read()
    {
        // TeamId is not posted, so each vehicle keeps the default Guid for it.
        await PostAsync("Teams/HmvTeamVehicle/CreateModal", "PlateNumber", "A-1");
        await PostAsync("Teams/HmvTeamVehicle/CreateModal", "PlateNumber", "B-2");
        var vehicles = await ListAsync("team-vehicle", "id");
        Assert.Contains(">B-2</option>", await PostAsync("Notices/HmvNotice/CreateModal", "Title", "Snow", "VehicleIds", vehicles[0], "VehicleIds", vehicles[1]));
        // This notice posts no VehicleIds, so it gets no delivery rows; the row check below finds
        // rows only for the first notice.
        await PostAsync("Notices/HmvNotice/CreateModal", "Title", "None");
        var notice = (await ListAsync("notice", "id"))[0];
        await PostAsync("Notices/HmvNotice/EditModal?id=" + notice, "Title", "Ice", "Content", "Salt");
        Assert.Equal(["Ice Salt", "None "], await ListAsync("notice", "title", "content"));
        // One unread row per chosen vehicle; ordering both sides makes the comparison independent
        // of storage order.
        Assert.Equal(vehicles.Select(v => $"{notice} {v} False").Order(), (await ListAsync("notice-vehicle", "noticeId", "vehicleId", "isRead")).Order());

        var record = (await ListAsync("notice-vehicle", "id"))[0];
        // The record edit overwrites every field, so NoticeId and VehicleId are posted again to
        // keep them unchanged.
        await PostAsync("Notices/HmvNoticeVehicle/EditModal?id=" + record, "NoticeId", notice, "VehicleId", vehicles[0], "IsRead", "true", "RealTime", "2026-12-14T08:30");
        // The minute-precision time posted above comes back in JSON with seconds added and no
        // offset.
        Assert.Contains($"{record} True 2026-12-14T08:30:00", await ListAsync("notice-vehicle", "id", "isRead", "realTime"));
    }
}

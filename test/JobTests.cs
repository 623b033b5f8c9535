using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Highway.MaintenanceVehicle.Tests;

// The jobs of shared/design.md through the example host, each test on its own SQLite file.
public class JobTests
{
    private const string Pages = "/MaintenanceVehicle/";
    private readonly HttpClient _client = Client();

    private static HttpClient Client(params string[] removedSettings) => new WebApplicationFactory<Program>().WithWebHostBuilder(host =>
    {
        host.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName());
        Array.ForEach(removedSettings, setting => host.UseSetting(setting, ""));
    }).CreateClient();

    // Posts a dialog's form as the browser does, with the antiforgery token of the dialog's GET.
    private async Task<string> PostAsync(string dialog, params string[] fields)
    {
        var form = await _client.GetStringAsync(Pages + dialog);
        fields = [.. fields, "__RequestVerificationToken", Regex.Match(form, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value];
        var response = await _client.PostAsync(Pages + dialog, new FormUrlEncodedContent(fields.Chunk(2).Select(f => KeyValuePair.Create(f[0], f[1]))));
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        return form;
    }

    // The list endpoint's rows, each as its named fields joined by spaces.
    private async Task<string[]> ListAsync(string api, params string[] fields) =>
        [.. (await _client.GetFromJsonAsync<JsonElement>("/api/maintenance-vehicle/" + api)).GetProperty("items").EnumerateArray()
            .Select(item => string.Join(" ", fields.Select(field => item.GetProperty(field))))];

    [Fact]
    public async Task Host_starts_with_the_localized_menu_of_granted_entries()
    {
        var page = await _client.GetStringAsync(Pages + "Home");

        Assert.All(["MaintenanceVehicle", "Home", "Teams", "Team vehicles", "Notices", "Notice vehicles"], text => Assert.Contains($">{text}</a>", page));
        Assert.DoesNotContain("Menu:", page);
    }

    [Fact]
    public async Task Menu_leaves_out_entries_whose_permission_is_not_granted()
    {
        var page = await Client("GrantedPermissions:0", "GrantedPermissions:1", "GrantedPermissions:3").GetStringAsync(Pages);

        Assert.Contains(">Home</a>", page);
        Assert.Contains(">Notices</a>", page);
        Assert.DoesNotContain(">Team", page);
        Assert.DoesNotContain("Notice vehicles", page);
    }

    [Theory]
    [InlineData("", "MaintenanceVehicle")]
    [InlineData("Home", "Home")]
    public async Task Plain_pages_render_inside_the_layout(string page, string heading) =>
        Assert.Matches($"<nav>[^$]*<h1>{heading}</h1>", await _client.GetStringAsync(Pages + page));

    [Fact]
    public async Task Teams_are_created_listed_and_edited()
    {
        Assert.Contains("data-api=\"team\"", await _client.GetStringAsync(Pages + "Teams/HmvTeam"));
        await PostAsync("Teams/HmvTeam/CreateModal", "ViewModel.Name", "North", "ViewModel.Remark", "");
        await PostAsync("Teams/HmvTeam/CreateModal", "ViewModel.Name", "South", "ViewModel.Remark", "hills");
        var north = (await ListAsync("team", "name", "id")).Single(team => team.StartsWith("North ")).Split()[1];

        var form = await PostAsync("Teams/HmvTeam/EditModal?id=" + north, "ViewModel.Name", "East", "ViewModel.Remark", "coast");

        Assert.Contains("value=\"North\"", form);
        Assert.Equal(["East coast", "South hills"], (await ListAsync("team", "name", "remark")).Order());
    }

    [Fact]
    public async Task Team_vehicles_are_created_in_a_chosen_team_and_edited()
    {
        await PostAsync("Teams/HmvTeam/CreateModal", "ViewModel.Name", "North");
        await PostAsync("Teams/HmvTeam/CreateModal", "ViewModel.Name", "South");
        var teams = await ListAsync("team", "id");

        var form = await PostAsync("Teams/HmvTeamVehicle/CreateModal", "ViewModel.TeamId", teams[0], "ViewModel.PlateNumber", "A-1");
        var vehicle = (await ListAsync("team-vehicle", "id", "teamId")).Single();
        await PostAsync("Teams/HmvTeamVehicle/EditModal?id=" + vehicle.Split()[0], "ViewModel.TeamId", teams[1], "ViewModel.PlateNumber", "B-2");

        Assert.Contains($"<option value=\"{teams[1]}\">South</option>", form);
        Assert.EndsWith(teams[0], vehicle);
        Assert.Equal($"{teams[1]} B-2", (await ListAsync("team-vehicle", "teamId", "plateNumber")).Single());
    }

    [Fact]
    public async Task Notices_are_sent_to_the_chosen_vehicles_edited_and_read()
    {
        await PostAsync("Teams/HmvTeamVehicle/CreateModal", "ViewModel.PlateNumber", "A-1");
        await PostAsync("Teams/HmvTeamVehicle/CreateModal", "ViewModel.PlateNumber", "B-2");
        var vehicles = (await ListAsync("team-vehicle", "id")).Order().ToArray();

        var form = await PostAsync("Notices/HmvNotice/CreateModal", "ViewModel.Title", "Snow", "ViewModel.VehicleIds", vehicles[0], "ViewModel.VehicleIds", vehicles[1]);
        await PostAsync("Notices/HmvNotice/CreateModal", "ViewModel.Title", "None");
        var notice = (await ListAsync("notice", "title", "id")).Single(n => n.StartsWith("Snow ")).Split()[1];
        await PostAsync("Notices/HmvNotice/EditModal?id=" + notice, "ViewModel.Title", "Ice", "ViewModel.Content", "Salt");

        Assert.Contains(">B-2</option>", form);
        Assert.Contains("Ice Salt", await ListAsync("notice", "title", "content"));
        Assert.Equal(vehicles.Select(v => $"{notice} {v} False"), (await ListAsync("notice-vehicle", "noticeId", "vehicleId", "isRead")).Order());

        var record = (await ListAsync("notice-vehicle", "id"))[0];
        await PostAsync("Notices/HmvNoticeVehicle/EditModal?id=" + record, "ViewModel.NoticeId", notice,
            "ViewModel.VehicleId", vehicles[0], "ViewModel.IsRead", "true", "ViewModel.RealTime", "2026-12-14T08:30");

        Assert.Contains($"{record} True 2026-12-14T08:30:00", await ListAsync("notice-vehicle", "id", "isRead", "realTime"));
    }
}

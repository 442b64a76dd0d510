/*
 * End-to-end tests that drive the TunnelCountryRock pages and API through an in-memory test server
 * supplied by the TunnelCountryRockHost class fixture. xUnit shares one fixture instance across
 * every test in this class, so the database accumulates rows from all tests; each test therefore
 * gives its data unique names and finds its rows by those names. Typical tests post a modal form
 * through host.PostModalAsync, look up the new id through the matching app service, post the edit
 * modal, and then assert on exact table-cell markup in the list page. The menu test builds a
 * derived host with a different IPermissionChecker, and the record query test seeds readings
 * straight into the DbContext.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.EntityFrameworkCore;
using Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;

namespace Zalvotia.Ics.TunnelCountryRock.Tests;

public class TunnelCountryRockTests(TunnelCountryRockHost host) : IClassFixture<TunnelCountryRockHost>
{
    /// <summary>
    /// The trailing slash lets page names be appended directly, as in Clients +
    /// "TunnelCountryRockStressClient".
    /// </summary>
    private const string Clients = "/TunnelCountryRock/Clients/";

    [Fact]
    public async Task Home_ShowsTodaysRangeAndTheLandingView()
    {
        var page = await host.CreateClient().GetStringAsync("/TunnelCountryRock/Home");

        // The format includes milliseconds, so the page must write today's midnight as, for
        // example, 2020-01-01T00:00:00.000, and EndTime must be the following midnight.
        Assert.Contains($"name=\"StartTime\" value=\"{DateTime.Today:yyyy-MM-ddTHH:mm:ss.fff}\"", page);
        Assert.Contains($"name=\"EndTime\" value=\"{DateTime.Today.AddDays(1):yyyy-MM-ddTHH:mm:ss.fff}\"", page);
        Assert.Contains("class=\"tunnel-country-rock-home\"", page);
    }

    [Fact]
    public async Task Layout_ShowsTheEightEntriesInTheContributorsOrder()
    {
        var page = await host.CreateClient().GetStringAsync(Clients + "TunnelCountryRockClientGroup");

        // The regex captures the href of every list-item anchor in document order, and
        // Assert.Equal compares the whole sequence, so an extra, missing or reordered entry fails
        // the test. All eight entries appear because the stub checker grants every defined
        // permission.
        Assert.Equal(
            new[]
            {
                "/TunnelCountryRock/Home", "/TunnelCountryRock/Records/TunnelCountryRockStressRecord",
                "/TunnelCountryRock/Records/TunnelCountryRockCrackRecord", "/TunnelCountryRock/Records/TunnelCountryRockSubsideRecord",
                Clients + "TunnelCountryRockClientGroup", Clients + "TunnelCountryRockStressClient",
                Clients + "TunnelCountryRockCrackClient", Clients + "TunnelCountryRockSubsideClient"
            },
            Regex.Matches(page, "<li><a href=\"([^\"]+)\">").Select(match => match.Groups[1].Value));
    }

    [Fact]
    public async Task Menu_LeavesOutEntriesNotGranted_AndTheGroupWhenNoneIs()
    {
        // ConfigureTestServices runs after the application's own registrations, and
        // GetRequiredService resolves the last registration, so this checker replaces the default
        // one for this derived host only.
        Task<string> LayoutGrantingAsync(params string[] granted) => host
            .WithWebHostBuilder(builder => builder.ConfigureTestServices(services =>
                services.AddTransient<IPermissionChecker>(_ => new GrantedPermissionChecker(granted))))
            .CreateClient().GetStringAsync("/TunnelCountryRock/Home");

        // Granting only the Home permission should keep the Home link and drop the record entries.
        var homeOnly = await LayoutGrantingAsync("TunnelCountryRock.Home");
        Assert.Contains("<li><a href=\"/TunnelCountryRock/Home\">", homeOnly);
        Assert.DoesNotContain("TunnelCountryRockStressRecord\">", homeOnly);

        // With nothing granted, the check assumes group headings are rendered inside <strong>, so
        // no <strong> anywhere means the whole group was omitted, not just its items.
        Assert.DoesNotContain("<strong>", await LayoutGrantingAsync());
    }

    [Fact]
    public async Task ClientGroup_CreateThenEdit_ShowsTheEditInTheList()
    {
        var client = host.CreateClient();
        await host.PostModalAsync(client, Clients + "TunnelCountryRockClientGroup/CreateModal", ("ViewModel.Name", "Group A"), ("ViewModel.Remark", "km 1"));
        // Single throws if two groups share this name, which is why the name must be unique across
        // the shared fixture.
        var id = (await host.GetService<ITunnelCountryRockClientGroupAppService>().GetAllListAsync()).Items.Single(group => group.Name == "Group A").Id;

        await host.PostModalAsync(client, Clients + "TunnelCountryRockClientGroup/EditModal?Id=" + id, ("ViewModel.Name", "Group A2"), ("ViewModel.Remark", "km 2"));

        var list = await client.GetStringAsync(Clients + "TunnelCountryRockClientGroup");
        // The cells must be adjacent with no whitespace between them, and they must show the
        // edited values rather than the originals.
        Assert.Contains("<td>Group A2</td><td>km 2</td>", list);
    }

    [Fact]
    public async Task CrackClient_CreateThenEdit_ShowsTheEditInTheList()
    {
        var client = host.CreateClient();
        var group = await CreateGroupAsync("Crack group");
        var form = await host.PostModalAsync(client, Clients + "TunnelCountryRockCrackClient/CreateModal",
            ("ViewModel.GroupId", group.Id.ToString()), ("ViewModel.Name", "C1"), ("ViewModel.DeviceNo", "D-1"), ("ViewModel.SourceValue", "2.5"));
        // The returned form markup must offer the group just created as a select option whose
        // value is its id.
        Assert.Contains($"<option value=\"{group.Id}\">Crack group</option>", form);
        var id = (await host.GetService<ITunnelCountryRockCrackClientAppService>().GetAllListAsync()).Items.Single(crack => crack.Name == "C1").Id;

        await host.PostModalAsync(client, Clients + "TunnelCountryRockCrackClient/EditModal?Id=" + id,
            ("ViewModel.GroupId", group.Id.ToString()), ("ViewModel.Name", "C1b"), ("ViewModel.DeviceNo", "D-2"), ("ViewModel.SourceValue", "3.5"), ("ViewModel.Remark", "moved"));

        // The row shows the group's name rather than its id, and every edited field, including the
        // newly added Remark.
        Assert.Contains("<td>Crack group</td><td>C1b</td><td>D-2</td><td>3.5</td><td>moved</td>", await client.GetStringAsync(Clients + "TunnelCountryRockCrackClient"));
    }

    [Fact]
    public async Task StressClient_CreateThenEdit_KeepsTheGroup()
    {
        var client = host.CreateClient();
        var group = await CreateGroupAsync("Stress group");
        var form = await host.PostModalAsync(client, Clients + "TunnelCountryRockStressClient/CreateModal",
            ("ViewModel.GroupId", group.Id.ToString()), ("ViewModel.Name", "S1"), ("ViewModel.DeviceNo", "D-3"),
            ("ViewModel.SourceValue", "10"), ("ViewModel.LaK", "1.5"), ("ViewModel.YaK", "2.5"));
        // Name must be marked required in the create form.
        Assert.Contains("name=\"ViewModel.Name\" required=\"required\"", form);
        var id = (await host.GetService<ITunnelCountryRockStressClientAppService>().GetAllListAsync()).Items.Single(stress => stress.Name == "S1").Id;

        // The edit posts a typed GroupName and no GroupId, so these asserts check that the group
        // cannot be changed from the edit modal.
        var editForm = await host.PostModalAsync(client, Clients + "TunnelCountryRockStressClient/EditModal?Id=" + id,
            ("ViewModel.GroupName", "typed over"), ("ViewModel.Name", "S1b"), ("ViewModel.DeviceNo", "D-4"),
            ("ViewModel.SourceValue", "11"), ("ViewModel.LaK", "1.6"), ("ViewModel.YaK", "2.6"));

        // GroupName is shown read-only and still holds the original group.
        Assert.Contains("name=\"ViewModel.GroupName\" readonly=\"readonly\" type=\"text\" value=\"Stress group\"", editForm);
        Assert.Contains("<td>Stress group</td><td>S1b</td><td>D-4</td><td>11</td><td>1.6</td><td>2.6</td>", await client.GetStringAsync(Clients + "TunnelCountryRockStressClient"));
    }

    [Fact]
    public async Task SubsideClientAndNodes_CreateThenEdit_ShowTheEditsInTheLists()
    {
        var client = host.CreateClient();
        var group = await CreateGroupAsync("Subside group");
        await host.PostModalAsync(client, Clients + "TunnelCountryRockSubsideClient/CreateModal",
            ("ViewModel.GroupId", group.Id.ToString()), ("ViewModel.Name", "B1"), ("ViewModel.DeviceNo", "D-5"), ("ViewModel.BaseSourceValue", "100"));
        var id = (await host.GetService<ITunnelCountryRockSubsideClientAppService>().GetAllListAsync()).Items.Single(subside => subside.Name == "B1").Id;
        await host.PostModalAsync(client, Clients + "TunnelCountryRockSubsideClient/EditModal?Id=" + id,
            ("ViewModel.GroupId", group.Id.ToString()), ("ViewModel.Name", "B1b"), ("ViewModel.DeviceNo", "D-6"), ("ViewModel.BaseSourceValue", "101"));
        // The empty cell is the unset Remark, and the final cell links to the node list filtered
        // by this client's id.
        Assert.Contains($"<td>Subside group</td><td>B1b</td><td>D-6</td><td>101</td><td></td><td><a href=\"{Clients}TunnelCountryRockSubsideClientNode?ClientId={id}\">",
            await client.GetStringAsync(Clients + "TunnelCountryRockSubsideClient"));

        // The client id travels both in the query string and as a form field.
        var form = await host.PostModalAsync(client, Clients + "TunnelCountryRockSubsideClientNode/CreateModal?ClientId=" + id,
            ("ViewModel.ClientId", id.ToString()), ("ViewModel.Name", "N1"), ("ViewModel.Node", "1"), ("ViewModel.SourceValue", "5"));
        Assert.Contains($"name=\"ViewModel.ClientId\" type=\"hidden\" value=\"{id}\"", form);
        // The node form shows the client's current name, B1b after the edit, and not the name it
        // was created with.
        Assert.Contains("name=\"ViewModel.ClientName\" readonly=\"readonly\" type=\"text\" value=\"B1b\"", form);
        // GetListAsync filters by client, and this client is new, so its only node is the one just
        // created.
        var nodeId = (await host.GetService<ITunnelCountryRockSubsideClientNodeAppService>().GetListAsync(id)).Items.Single().Id;
        await host.PostModalAsync(client, Clients + "TunnelCountryRockSubsideClientNode/EditModal?Id=" + nodeId,
            ("ViewModel.ClientId", id.ToString()), ("ViewModel.Name", "N1b"), ("ViewModel.Node", "2"), ("ViewModel.SourceValue", "6"));

        var nodes = await client.GetStringAsync(Clients + "TunnelCountryRockSubsideClientNode?ClientId=" + id);
        Assert.Contains("B1b", nodes);
        Assert.Contains("<td>N1b</td><td>2</td><td>6</td>", nodes);
    }

    [Fact]
    public async Task RecordQuery_ReturnsOnlyTheReadingsInTheRange_NamedBySensor()
    {
        var group = await CreateGroupAsync("Record group");
        var sensor = await host.GetService<ITunnelCountryRockStressClientAppService>().CreateAsync(
            new CreateTunnelCountryRockStressClientDto { GroupId = group.Id, Name = "Ranged", DeviceNo = "D-7" });
        // Readings are written straight to the DbContext in their own scope, which is disposed
        // once SaveChangesAsync has committed them and before the request runs.
        using (var scope = host.Services.CreateScope())
        {
            var dbContext = scope.ServiceProvider.GetRequiredService<TunnelCountryRockDbContext>();
            // Each reading's Value equals its hour, so the value in the response identifies which
            // reading came back.
            foreach (var hour in new[] { 9, 10, 11 })
            {
                dbContext.StressRecords.Add(new TunnelCountryRockStressRecord { Id = Guid.NewGuid(), SourceId = sensor.Id, Time = new DateTime(2020, 1, 1, hour, 0, 0), Value = hour });
            }
            await dbContext.SaveChangesAsync();
        }

        // The range is 09:30 to 11:00, so the 09:00 reading falls before the start and the 11:00
        // reading sits on the end; only 10:00 is expected, so the end bound must be exclusive.
        var json = await host.CreateClient().GetStringAsync(
            "/api/app/tunnel-country-rock-record/get-list?kind=Stress&startTime=2020-01-01T09:30:00&endTime=2020-01-01T11:00:00");

        // Each item carries the sensor's Name instead of SourceId, and the time has no offset
        // because it was stored without one.
        Assert.Equal("{\"items\":[{\"name\":\"Ranged\",\"time\":\"2020-01-01T10:00:00\",\"value\":10}]}", json);
    }

    [Fact]
    public async Task WidgetPage_CarriesEchartsBeforeEachWidgetScript_OnceEach()
    {
        var page = await host.CreateClient().GetStringAsync("/TunnelCountryRock/Home");

        // Script sources are collected in page order.
        var scripts = Regex.Matches(page, "<script src=\"([^\"]+)\">").Select(match => match.Groups[1].Value).ToList();
        // Distinct keeps first occurrences in order, so equality holds only when no script appears
        // twice.
        Assert.Equal(scripts.Distinct(), scripts);
        // ECharts must be exactly the second script, and the subside widget script must come after
        // it so the library is loaded first.
        Assert.Equal(1, scripts.IndexOf("/libs/echarts/echarts.min.js"));
        Assert.True(scripts.IndexOf("/Components/TunnelCountryRock/SubsideRecordWidget/index.js") > 1);
        // The shared widget stylesheet must be referenced only once even though several widgets
        // use it.
        Assert.Single(Regex.Matches(page, "/Components/TunnelCountryRock/index.css"));
    }

    [Fact]
    public async Task SubsideRecordPage_RendersTheSubsideWidgetsOwnView()
    {
        var page = await host.CreateClient().GetStringAsync("/TunnelCountryRock/Records/TunnelCountryRockSubsideRecord");

        // The subside record page must render the widget's own view with the Subside kind and its
        // fixed height.
        Assert.Contains("data-record-kind=\"Subside\" style=\"height:30rem\"", page);
    }

    /// <summary>
    /// Groups are created through the app service rather than over HTTP, so the caller gets the id
    /// directly.
    /// </summary>
    private async Task<TunnelCountryRockClientGroupDto> CreateGroupAsync(string name)
    {
        return await host.GetService<ITunnelCountryRockClientGroupAppService>().CreateAsync(new CreateUpdateTunnelCountryRockClientGroupDto { Name = name });
    }

    /// <summary>
    /// Unlike the default checker, which grants every defined permission, this one grants only the
    /// names it was given.
    /// </summary>
    private class GrantedPermissionChecker(string[] granted) : IPermissionChecker
    {
        public Task<bool> IsGrantedAsync(string name)
        {
            return Task.FromResult(granted.Contains(name));
        }
    }
}

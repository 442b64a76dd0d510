using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Zalvotia.Ics.TunnelCountryRock.Tests;

/// <summary>
/// The host's own program on a new SQLite file, with the sensors' stand-in kept quiet.
/// </summary>
public class TunnelCountryRockHost : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
        builder.UseSetting("Sensors:IntervalSeconds", "3600");
    }

    public T GetService<T>()
    {
        return Services.CreateScope().ServiceProvider.GetRequiredService<T>();
    }

    /// <summary>
    /// Opens a modal page as the modal script does, then posts its form with these fields and the
    /// form's antiforgery token; returns the modal's HTML.
    /// </summary>
    public async Task<string> PostModalAsync(HttpClient client, string url, params (string Name, string Value)[] fields)
    {
        var form = await client.GetStringAsync(url);
        var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        var response = await client.PostAsync(url, new FormUrlEncodedContent(
            fields.Append((Name: "__RequestVerificationToken", Value: token)).Select(field => KeyValuePair.Create(field.Name, field.Value))));
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        return form;
    }
}

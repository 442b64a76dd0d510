/*
 * Hosts the module. The ABP application is added and initialized before the request pipeline is
 * set up. Static files are served first, then Razor Pages and the API controllers.
 */
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.TunnelCountryRock;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = builder.Services.AddApplication<TunnelCountryRockHostModule>();
var app = builder.Build();
abpApplication.Initialize(app.Services);

app.UseStaticFiles();
// The echarts file of the npm package, where the bundles look for it.
var echarts = Path.Combine(app.Environment.ContentRootPath, "node_modules", "echarts", "dist");
// Skipped when the package folder is absent, so the host still starts but serves nothing under
// /libs/echarts.
if (Directory.Exists(echarts))
{
    app.UseStaticFiles(new StaticFileOptions { RequestPath = "/libs/echarts", FileProvider = new PhysicalFileProvider(echarts) });
}
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program
{
}

/*
 * Sets up the module's services in two steps: ConfigureServices registers the EF Core context and
 * this assembly's mapping profiles, and OnApplicationInitialization then resolves that context
 * once to build the SQLite schema before requests are served.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TunnelCountryRock.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelCountryRock;

/// <summary>
/// The app services and their storage: SQLite through the connection string "Default", the
/// database created at the start when it is missing.
/// </summary>
[DependsOn(
    typeof(TunnelCountryRockApplicationContractsModule),
    typeof(AbpAutoMapperModule)
)]
public class TunnelCountryRockApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The options lambda gets the service provider, so the connection string is read from
        // configuration each time the options are built rather than fixed at registration.
        context.Services.AddDbContext<TunnelCountryRockDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        Configure<AbpAutoMapperOptions>(options =>
        {
            options.AddMaps<TunnelCountryRockApplicationModule>();
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context as scoped, so it is resolved from a scope made here,
        // not the root provider; the using disposes both afterwards.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables from the model only when the database is missing; an
        // existing database is left as it is, without migration.
        scope.ServiceProvider.GetRequiredService<TunnelCountryRockDbContext>().Database.EnsureCreated();
    }
}

/*
 * Root module: DependsOn pulls in the web and application modules, and
 * TunnelCountryRockSensorsStandIn runs as a hosted service that starts and stops with the host.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TunnelCountryRock.Sensors;
using Zalvotia.Ics.TunnelCountryRock.Web;

namespace Zalvotia.Ics.TunnelCountryRock;

[DependsOn(
    typeof(TunnelCountryRockWebModule),
    typeof(TunnelCountryRockApplicationModule)
)]
public class TunnelCountryRockHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddHostedService<TunnelCountryRockSensorsStandIn>();
    }
}

using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelCountryRock;

/// <summary>
/// The app service interfaces, their DTOs, the permissions and the texts that the web layer uses.
/// </summary>
public class TunnelCountryRockApplicationContractsModule : AbpModule
{
}

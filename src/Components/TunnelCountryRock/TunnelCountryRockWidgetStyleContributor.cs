/*
 * Adds the shared stylesheet for the module's widgets to any bundle that uses this contributor.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock;
public class TunnelCountryRockWidgetStyleContributor : BundleContributor
{
    public override void ConfigureBundle(BundleConfigurationContext context)
    {
        context.Files.Add("/Components/TunnelCountryRock/index.css");
    }
}

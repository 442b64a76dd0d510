/*
 * Adds the subside record widget's script to any bundle that uses this contributor.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.SubsideRecordWidget;

/// <summary>
/// The ECharts contributor is declared as a dependency, so its scripts are bundled ahead of this
/// widget's index.js.
/// </summary>
[DependsOn(typeof(EchartsScriptContributor))]
public class TunnelCountryRockSubsideRecordWidgetScriptContributor : BundleContributor
{
    public override void ConfigureBundle(BundleConfigurationContext context)
    {
        context.Files.Add("/Components/TunnelCountryRock/SubsideRecordWidget/index.js");
    }
}

/*
 * Adds the stress record widget's index.js to a bundle, after the ECharts scripts that DependsOn
 * brings in ahead of it.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Modularity;


namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.StressRecordWidget
{
    /// <summary>
    /// ABP processes the ECharts contributor first, so the chart library loads before index.js.
    /// </summary>
    [DependsOn(
        typeof(EchartsScriptContributor)
    )]
    public class TunnelCountryRockStressRecordWidgetScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/Components/TunnelCountryRock/StressRecordWidget/index.js");
        }
    }
}

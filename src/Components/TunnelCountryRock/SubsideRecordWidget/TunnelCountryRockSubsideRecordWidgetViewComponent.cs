/*
 * Renders the subside record view with a style string, and the Widget attribute has ABP add this
 * widget's script and shared style contributors to pages that use it.
 */
using Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.SubsideRecordWidget
{
    [Widget(
        ScriptTypes = new[] { typeof(TunnelCountryRockSubsideRecordWidgetScriptContributor) },
        StyleTypes = new[] { typeof(TunnelCountryRockWidgetStyleContributor) }
    )]
    public class TunnelCountryRockSubsideRecordWidgetViewComponent : AbpViewComponent
    {
        public IViewComponentResult Invoke(string style)
        {
            return View( "~/Components/TunnelCountryRock/SubsideRecordWidget/Default.cshtml",
                new TunnelCountryRockSubsideRecordWidgetViewModel
                {
                    Style = string.IsNullOrEmpty(style) ? "height:12rem" : style
                });
        }
    }
}

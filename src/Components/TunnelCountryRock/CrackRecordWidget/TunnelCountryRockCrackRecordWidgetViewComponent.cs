/*
 * Renders the crack record view with a style string, and the Widget attribute has ABP add this
 * widget's script and style contributors to pages that use it.
 */
using Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.CrackRecordWidget
{
    [Widget(
        ScriptTypes = new[] { typeof(TunnelCountryRockCrackRecordWidgetScriptContributor) },
        StyleTypes = new[] { typeof(TunnelCountryRockWidgetStyleContributor) }
    )]
    public class TunnelCountryRockCrackRecordWidgetViewComponent : AbpViewComponent
    {
        public IViewComponentResult Invoke(string style)
        {
            return View( "~/Components/TunnelCountryRock/CrackRecordWidget/Default.cshtml",
                new TunnelCountryRockCrackRecordWidgetViewModel
                {
                    Style = string.IsNullOrEmpty(style) ? "height:12rem" : style
                });
        }
    }
}

/*
 * Renders the home widget view from a fixed path with no model, and unlike the record widgets it
 * declares no script or style contributors.
 */
using Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.HomeWidget
{
    public class TunnelCountryRockHomeWidgetViewComponent : AbpViewComponent
    {
        public IViewComponentResult Invoke(string style)
        {
            return View( "~/Components/TunnelCountryRock/HomeWidget/Default.cshtml");
        }
    }
}

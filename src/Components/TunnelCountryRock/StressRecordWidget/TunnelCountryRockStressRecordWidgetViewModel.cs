/*
 * Holds the style string that the component passes to its view.
 */
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.StressRecordWidget
{
    public class TunnelCountryRockStressRecordWidgetViewModel
    {
        public string Style { get; set; }
    }
}

/*
 * Holds the style string that the component passes to its view.
 */
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.SubsideRecordWidget
{
    public class TunnelCountryRockSubsideRecordWidgetViewModel
    {
        public string Style { get; set; }
    }
}

/*
 * Holds the style string that the component passes to its view.
 */
namespace Zalvotia.Ics.TunnelCountryRock.Web.Components.TunnelCountryRock.CrackRecordWidget
{
    public class TunnelCountryRockCrackRecordWidgetViewModel
    {
        public string Style { get; set; }
    }
}

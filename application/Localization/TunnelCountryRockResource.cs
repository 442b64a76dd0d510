namespace Zalvotia.Ics.TunnelCountryRock.Localization;

/// <summary>
/// The module's texts, in TunnelCountryRockResource.json beside this file.
/// </summary>
public class TunnelCountryRockResource
{
}

/*
 * Holds the item names the menu contributor passes to ApplicationMenuItem. Each is Prefix, a dot
 * and the page name, so Home is "TunnelCountryRock.Home".
 */
namespace Zalvotia.Ics.TunnelCountryRock.Web.Menus;

public class TunnelCountryRockMenus
{

    /// <summary>
    /// Prefix is also the name of the group item itself, so every child's name begins with its
    /// parent's name.
    /// </summary>
    public const string Prefix = "TunnelCountryRock";

    public const string Home = Prefix + ".Home";

    public const string TunnelCountryRockClientGroup = Prefix + ".TunnelCountryRockClientGroup";
    public const string TunnelCountryRockCrackClient = Prefix + ".TunnelCountryRockCrackClient";
    public const string TunnelCountryRockStressClient = Prefix + ".TunnelCountryRockStressClient";
    public const string TunnelCountryRockSubsideClient = Prefix + ".TunnelCountryRockSubsideClient";
    public const string TunnelCountryRockCrackRecord = Prefix + ".TunnelCountryRockCrackRecord";
    public const string TunnelCountryRockStressRecord = Prefix + ".TunnelCountryRockStressRecord";
    public const string TunnelCountryRockSubsideRecord = Prefix + ".TunnelCountryRockSubsideRecord";
    public const string TunnelCountryRockSubsideClientNode = Prefix + ".TunnelCountryRockSubsideClientNode";
}

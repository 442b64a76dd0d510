/*
 * Registers the module's permission group and its page permissions, with display names taken from
 * TunnelCountryRockResource. For example, "Home" gives the permission "TunnelCountryRock.Home",
 * shown with the text under "Menu:Home". The group itself shows "Menu:TunnelCountryRock". The
 * subside node page has no entry of its own in the list.
 */
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Zalvotia.Ics.TunnelCountryRock.Localization;

namespace Zalvotia.Ics.TunnelCountryRock.Permissions;

/// <summary>
/// One permission a page, named "TunnelCountryRock." plus the page, as the menu checks them.
/// </summary>
public class TunnelCountryRockPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(PermissionDefinitionContext context)
    {
        var group = context.AddGroup("TunnelCountryRock", LocalizableString.Create<TunnelCountryRockResource>("Menu:TunnelCountryRock"));
        // Adding a page here needs a matching "Menu:" text in the resource, or the display falls
        // back to the key. Renaming a page changes the permission name.
        foreach (var page in new[]
        {
            "Home", "TunnelCountryRockStressRecord", "TunnelCountryRockCrackRecord", "TunnelCountryRockSubsideRecord",
            "TunnelCountryRockClientGroup", "TunnelCountryRockStressClient", "TunnelCountryRockCrackClient", "TunnelCountryRockSubsideClient"
        })
        {
            group.AddPermission("TunnelCountryRock." + page, LocalizableString.Create<TunnelCountryRockResource>("Menu:" + page));
        }
    }
}

/*
 * Builds this module's main-menu group, adding one entry for each page the current user has
 * permission to open. ConfigureMenuAsync is the entry point and acts only on the main menu.
 * ConfigureMainMenuAsync creates the group, checks each permission in turn and attaches the group
 * only if it ended up with items. Item names come from TunnelCountryRockMenus and labels from the
 * TunnelCountryRockResource localizer.
 */
using Zalvotia.Ics.TunnelCountryRock.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Menus;

public class TunnelCountryRockMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // A call for any other menu name returns without adding anything.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context).ConfigureAwait(false);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        // Each label below is looked up in the module's resource by a "Menu:..." key.
        var l = context.GetLocalizer<TunnelCountryRockResource>();

        // The group is built before any of its children and is only attached to the menu at the
        // end.
        var group = new ApplicationMenuItem(TunnelCountryRockMenus.Prefix, l["Menu:TunnelCountryRock"], "~/TunnelCountryRock");

        // Every entry follows one pattern: check a permission named "TunnelCountryRock." plus the
        // page name, then add an item whose route matches. The checks run one after another, so
        // the order of these blocks is the order users see. To add a page, add a constant in
        // TunnelCountryRockMenus, a "Menu:" localization key and one more block like this.
        if (await context.IsGrantedAsync("TunnelCountryRock.Home").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.Home, l["Menu:Home"], "/TunnelCountryRock/Home"));
        }

        // Record pages are routed under /TunnelCountryRock/Records, and the client pages below are
        // routed under /TunnelCountryRock/Clients.
        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockStressRecord").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockStressRecord, l["Menu:TunnelCountryRockStressRecord"], "/TunnelCountryRock/Records/TunnelCountryRockStressRecord"));
        }
        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockCrackRecord").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockCrackRecord, l["Menu:TunnelCountryRockCrackRecord"], "/TunnelCountryRock/Records/TunnelCountryRockCrackRecord"));
        }
        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockSubsideRecord").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockSubsideRecord, l["Menu:TunnelCountryRockSubsideRecord"], "/TunnelCountryRock/Records/TunnelCountryRockSubsideRecord"));
        }

        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockClientGroup").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockClientGroup, l["Menu:TunnelCountryRockClientGroup"], "/TunnelCountryRock/Clients/TunnelCountryRockClientGroup"));
        }

        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockStressClient").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockStressClient, l["Menu:TunnelCountryRockStressClient"], "/TunnelCountryRock/Clients/TunnelCountryRockStressClient"));
        }
        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockCrackClient").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockCrackClient, l["Menu:TunnelCountryRockCrackClient"], "/TunnelCountryRock/Clients/TunnelCountryRockCrackClient"));
        }
        if (await context.IsGrantedAsync("TunnelCountryRock.TunnelCountryRockSubsideClient").ConfigureAwait(false))
        {
            group.AddItem(new ApplicationMenuItem(TunnelCountryRockMenus.TunnelCountryRockSubsideClient, l["Menu:TunnelCountryRockSubsideClient"], "/TunnelCountryRock/Clients/TunnelCountryRockSubsideClient"));
        }

        // A user without any of these permissions gets no empty group. For example, holding only
        // TunnelCountryRock.Home gives a group with one item, and holding none skips AddItem
        // entirely.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}

/*
 * Base for the modal pages that need a client-group dropdown. InitAsync fetches every client group
 * from the group service and turns each into an option with its name as text and its Id as value.
 * A derived page must await InitAsync before rendering any form that reads ClientGroupList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients;

public abstract class TunnelCountryRockClientPageModel : TunnelCountryRockPageModel
{
    protected virtual ITunnelCountryRockClientGroupAppService ClientGroupService => LazyServiceProvider.LazyGetRequiredService<ITunnelCountryRockClientGroupAppService>();

    public List<SelectListItem> ClientGroupList { get; set; }
    protected virtual async Task InitAsync()
    {
        var clientGroups = await ClientGroupService.GetAllListAsync().ConfigureAwait(false);

        ClientGroupList = clientGroups.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // A blank option goes first, so groups A and B give the list ["", A, B] and the dropdown
        // starts empty.
        ClientGroupList.Insert(0, new SelectListItem("", ""));
    }
}

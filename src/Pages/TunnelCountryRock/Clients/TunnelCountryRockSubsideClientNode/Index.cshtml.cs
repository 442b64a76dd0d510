/*
 * Node list page for a single client. ClientId binds from the query string, and InitAsync loads
 * that client into SubsideClientDto for the view.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode;

public class IndexModel : TunnelCountryRockSubsideClientNodePageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid ClientId { get; set; }

    public virtual async Task OnGetAsync()
    {
        await InitAsync(ClientId).ConfigureAwait(false);
    }

}

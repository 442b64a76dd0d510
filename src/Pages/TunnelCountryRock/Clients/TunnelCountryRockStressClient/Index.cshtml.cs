/*
 * Page model for the stress client list page. Its GET handler completes at once and loads no data
 * on the server.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Services;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockStressClient;

public class IndexModel : TunnelCountryRockPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask.ConfigureAwait(false);
    }
}

/*
 * Handler for the stress record list page; it does no work and returns at once.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Records.TunnelCountryRockStressRecord;

public class IndexModel : TunnelCountryRockPageModel
{

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask.ConfigureAwait(false);
    }

}

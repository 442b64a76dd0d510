/*
 * Base for node pages tied to one subside client. InitAsync fetches that client by Id through a
 * lazily resolved client service and keeps it in SubsideClientDto. Derived pages read that
 * property only after awaiting InitAsync.
 */
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode;

public abstract class TunnelCountryRockSubsideClientNodePageModel : TunnelCountryRockPageModel
{
    [BindProperty]
    public TunnelCountryRockSubsideClientDto SubsideClientDto { get; set; }

    /// <summary>
    /// The service comes from the lazy service provider rather than the constructor, so derived
    /// constructors take only their own service.
    /// </summary>
    protected virtual ITunnelCountryRockSubsideClientAppService SubsideClientService =>
        LazyServiceProvider.LazyGetRequiredService<ITunnelCountryRockSubsideClientAppService>();

    protected virtual async Task InitAsync(Guid clientId)
    {
        SubsideClientDto = await SubsideClientService.GetAsync(clientId).ConfigureAwait(false);
    }
}

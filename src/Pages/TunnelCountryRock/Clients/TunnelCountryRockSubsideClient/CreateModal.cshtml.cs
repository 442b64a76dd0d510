/*
 * Backs the modal for creating a subside client. GET awaits InitAsync first so ClientGroupList is
 * filled for the group dropdown, then hands the form an empty view model. POST maps the bound view
 * model to a create DTO, sends it to the client service and returns 204 with no body.
 */
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClient.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClient;

public class CreateModalModel : TunnelCountryRockClientPageModel
{
    [BindProperty]
    public CreateTunnelCountryRockSubsideClientViewModel ViewModel { get; set; }

    private readonly ITunnelCountryRockSubsideClientAppService _service;

    public CreateModalModel(ITunnelCountryRockSubsideClientAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await InitAsync().ConfigureAwait(false);
        ViewModel = new CreateTunnelCountryRockSubsideClientViewModel();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateTunnelCountryRockSubsideClientViewModel, CreateTunnelCountryRockSubsideClientDto>(ViewModel);
        await _service.CreateAsync(dto).ConfigureAwait(false);
        // No page is rendered after a post, so the group list is not loaded again here.
        return NoContent();
    }

}

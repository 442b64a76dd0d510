/*
 * Backs the modal for adding a node to the subside client given by ClientId. GET awaits
 * InitAsync(ClientId), which loads that client into SubsideClientDto, and then seeds the form with
 * the client's Id and name. POST maps the form to a create DTO, sends it to the node service and
 * returns 204.
 */
using System;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode;

public class CreateModalModel : TunnelCountryRockSubsideClientNodePageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid ClientId { get; set; }

    [BindProperty]
    public CreateTunnelCountryRockSubsideClientNodeViewModel ViewModel { get; set; }

    private readonly ITunnelCountryRockSubsideClientNodeAppService _service;
    public CreateModalModel(ITunnelCountryRockSubsideClientNodeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // This must finish before the initializer below, because that initializer reads
        // SubsideClientDto.Name.
        await InitAsync(ClientId).ConfigureAwait(false);
        ViewModel = new CreateTunnelCountryRockSubsideClientNodeViewModel
        {
            ClientId = ClientId,
            ClientName = SubsideClientDto.Name,
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateTunnelCountryRockSubsideClientNodeViewModel, CreateTunnelCountryRockSubsideClientNodeDto>(ViewModel);
        await _service.CreateAsync(dto).ConfigureAwait(false);
        return NoContent();
    }

}

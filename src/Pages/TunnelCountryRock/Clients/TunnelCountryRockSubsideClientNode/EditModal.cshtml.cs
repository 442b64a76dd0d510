/*
 * Backs the modal for editing one node by its Id. Unlike the create modal, it derives directly
 * from the base page model, so no client is loaded. GET fetches the node and maps it into the
 * form. POST maps the form to an update DTO, sends it with the same Id and returns 204.
 */
using System;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode;

public class EditModalModel : TunnelCountryRockPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditTunnelCountryRockSubsideClientNodeViewModel ViewModel { get; set; }

    private readonly ITunnelCountryRockSubsideClientNodeAppService _service;
    public EditModalModel(ITunnelCountryRockSubsideClientNodeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<TunnelCountryRockSubsideClientNodeDto, EditTunnelCountryRockSubsideClientNodeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditTunnelCountryRockSubsideClientNodeViewModel, UpdateTunnelCountryRockSubsideClientNodeDto>(ViewModel);
        // The Id comes from its own bound property, not from the view model.
        await _service.UpdateAsync(Id, dto).ConfigureAwait(false);
        return NoContent();
    }

}

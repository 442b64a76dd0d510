/*
 * Backs the modal for editing one subside client. Id binds from the query string on GET and from
 * the hidden field on POST. GET fills the group dropdown, loads the client and maps it into the
 * form. POST maps the form to an update DTO, sends it with the same Id and returns 204.
 */
using System;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClient.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClient;

public class EditModalModel : TunnelCountryRockClientPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditTunnelCountryRockSubsideClientViewModel ViewModel { get; set; }

    private readonly ITunnelCountryRockSubsideClientAppService _service;

    public EditModalModel(ITunnelCountryRockSubsideClientAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // The edit form's GroupId dropdown reads ClientGroupList, so the list must be filled on
        // GET.
        await InitAsync().ConfigureAwait(false);
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<TunnelCountryRockSubsideClientDto, EditTunnelCountryRockSubsideClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditTunnelCountryRockSubsideClientViewModel, UpdateTunnelCountryRockSubsideClientDto>(ViewModel);
        // Id is not part of the view model and comes only from the separate bound property.
        await _service.UpdateAsync(Id, dto).ConfigureAwait(false);
        return NoContent();
    }

}

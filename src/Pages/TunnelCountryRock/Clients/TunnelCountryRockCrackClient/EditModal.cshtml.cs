/*
 * Page model for the dialog that edits a crack client. GET awaits InitAsync from the base page
 * model, then loads the client by Id and maps it into EditTunnelCountryRockCrackClientViewModel.
 * POST maps that view model to UpdateTunnelCountryRockCrackClientDto and updates the record with
 * the same Id. The view model keeps GroupId as a dropdown, so the group can be changed here.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Services;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient;

public class EditModalModel : TunnelCountryRockClientPageModel
{
    private readonly ITunnelCountryRockCrackClientAppService _service;
    /// <summary>
    /// Read from the query string on GET and from the rendered hidden field on POST.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditTunnelCountryRockCrackClientViewModel ViewModel { get; set; }

    public EditModalModel(ITunnelCountryRockCrackClientAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // Awaited first, so the base page model is initialised before the form is filled and
        // rendered.
        await InitAsync().ConfigureAwait(false);
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<TunnelCountryRockCrackClientDto, EditTunnelCountryRockCrackClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var updateInput = ObjectMapper.Map<EditTunnelCountryRockCrackClientViewModel, UpdateTunnelCountryRockCrackClientDto>(ViewModel);
        await _service.UpdateAsync(Id, updateInput).ConfigureAwait(false);
        return NoContent();
    }
}

/*
 * Page model for the dialog that creates a client group. The POST binds the form into ViewModel,
 * maps it to CreateUpdateTunnelCountryRockClientGroupDto and passes that to the group app service.
 * It returns 204 with no body, so nothing is rendered after a save.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Services;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockClientGroup.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockClientGroup;

public class CreateModalModel : TunnelCountryRockPageModel
{
    private readonly ITunnelCountryRockClientGroupAppService _service;
    /// <summary>
    /// Filled by model binding on POST. There is no GET handler here, so the view renders the empty
    /// form without this being set.
    /// </summary>
    [BindProperty]
    public CreateEditTunnelCountryRockClientGroupViewModel ViewModel { get; set; }
    public CreateModalModel(ITunnelCountryRockClientGroupAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // A mapping from the view model to the DTO must be registered with ObjectMapper, or this
        // call throws before the service is reached.
        var createInput = ObjectMapper.Map<CreateEditTunnelCountryRockClientGroupViewModel, CreateUpdateTunnelCountryRockClientGroupDto>(ViewModel);
        await _service.CreateAsync(createInput).ConfigureAwait(false);
        return NoContent();
    }
}

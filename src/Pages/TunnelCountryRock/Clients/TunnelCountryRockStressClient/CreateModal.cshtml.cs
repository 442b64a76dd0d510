/*
 * Page model for the dialog that creates a stress client. GET awaits the base page model's
 * InitAsync and then gives the form a fresh view model. POST maps the bound form to
 * CreateTunnelCountryRockStressClientDto, passes it to the stress client app service and returns
 * 204. InitAsync runs only on GET, because the POST renders no form.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Services;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockStressClient.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockStressClient;

public class CreateModalModel : TunnelCountryRockClientPageModel
{
    private readonly ITunnelCountryRockStressClientAppService _service;
    [BindProperty]
    public CreateTunnelCountryRockStressClientViewModel ViewModel { get; set; }
    public CreateModalModel(ITunnelCountryRockStressClientAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await InitAsync().ConfigureAwait(false);
        // GroupId starts as Guid.Empty, and SourceValue, LaK and YaK start at 0 until the user
        // enters them.
        ViewModel = new CreateTunnelCountryRockStressClientViewModel();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var createInput = ObjectMapper.Map<CreateTunnelCountryRockStressClientViewModel, CreateTunnelCountryRockStressClientDto>(ViewModel);
        await _service.CreateAsync(createInput).ConfigureAwait(false);
        return NoContent();
    }
}

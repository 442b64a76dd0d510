/*
 * Page model for the dialog that creates a crack client. GET awaits the base page model's
 * InitAsync and then gives the form a fresh view model. POST maps the bound form to
 * CreateTunnelCountryRockCrackClientDto, passes it to the crack client app service and returns
 * 204. InitAsync runs only on GET, because the POST renders no form.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Services;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient;

public class CreateModalModel : TunnelCountryRockClientPageModel
{
    private readonly ITunnelCountryRockCrackClientAppService _service;
    [BindProperty]
    public CreateTunnelCountryRockCrackClientViewModel ViewModel { get; set; }
    public CreateModalModel(ITunnelCountryRockCrackClientAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        await InitAsync().ConfigureAwait(false);
        // A new view model starts with GroupId as Guid.Empty and SourceValue as 0 until the user
        // fills them in.
        ViewModel = new CreateTunnelCountryRockCrackClientViewModel();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var createInput = ObjectMapper.Map<CreateTunnelCountryRockCrackClientViewModel, CreateTunnelCountryRockCrackClientDto>(ViewModel);
        await _service.CreateAsync(createInput).ConfigureAwait(false);
        return NoContent();
    }
}

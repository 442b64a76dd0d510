/*
 * Page model for the dialog that edits a client group. GET loads the group and fills the form, and
 * POST saves it. Id is bound from the query on GET and from a hidden field on POST, so both
 * requests address the same record. The create and edit dialogs share one view model and one input
 * DTO type.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelCountryRock.Services;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockClientGroup.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockClientGroup;

public class EditModalModel : TunnelCountryRockPageModel
{
    private readonly ITunnelCountryRockClientGroupAppService _service;
    /// <summary>
    /// HiddenInput makes the form render Id as a hidden field, which is how the POST gets it back.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditTunnelCountryRockClientGroupViewModel ViewModel { get; set; }

    public EditModalModel(ITunnelCountryRockClientGroupAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // The record is read as TunnelCountryRockClientGroupDto, which is a different type from
        // the one posted back, so two mappings are needed.
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<TunnelCountryRockClientGroupDto, CreateEditTunnelCountryRockClientGroupViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var updateInput = ObjectMapper.Map<CreateEditTunnelCountryRockClientGroupViewModel, CreateUpdateTunnelCountryRockClientGroupDto>(ViewModel);
        // Id is passed separately from the DTO, which is mapped from a view model holding only
        // Name and Remark.
        await _service.UpdateAsync(Id, updateInput).ConfigureAwait(false);
        return NoContent();
    }
}

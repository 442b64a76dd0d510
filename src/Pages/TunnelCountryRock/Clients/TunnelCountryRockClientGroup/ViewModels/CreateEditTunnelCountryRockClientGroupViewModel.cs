/*
 * Form fields shared by the create and edit dialogs for a client group. Neither Name nor Remark
 * carries a Required attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockClientGroup.ViewModels;

public class CreateEditTunnelCountryRockClientGroupViewModel
{
    [Display(Name = "TunnelCountryRockClientGroupName")]
    public string Name { get; set; }
    [Display(Name = "TunnelCountryRockClientGroupRemark")]
    public string Remark { get; set; }
}

/*
 * Form fields for editing a stress client. The group appears only as GroupName under
 * ReadOnlyInput, so it is shown but cannot be edited, and no field is marked Required.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockStressClient.ViewModels;

public class EditTunnelCountryRockStressClientViewModel
{
    /// <summary>
    /// Uses the GroupId label key even though it holds a name. There is no GroupId property here,
    /// so this form cannot send a different group in the update.
    /// </summary>
    [Display(Name = "TunnelCountryRockStressClientGroupId")]
    [ReadOnlyInput]
    public string GroupName { get; set; }
    [Display(Name = "TunnelCountryRockStressClientName")]
    public string Name { get; set; }
    [Display(Name = "TunnelCountryRockStressClientDeviceNo")]
    public string DeviceNo { get; set; }
    [Display(Name = "TunnelCountryRockStressClientSourceValue")]
	public float SourceValue { get; set; }
    [Display(Name = "TunnelCountryRockStressClientLaK")]
	public float LaK { get; set; }
    [Display(Name = "TunnelCountryRockStressClientYaK")]
	public float YaK { get; set; }
    [Display(Name = "TunnelCountryRockStressClientRemark")]
    public string Remark { get; set; }
}

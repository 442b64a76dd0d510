/*
 * Form fields for creating a stress client. They are the crack client's fields plus two more
 * required floats, LaK and YaK.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockStressClient.ViewModels;

public class CreateTunnelCountryRockStressClientViewModel
{
    /// <summary>
    /// A dropdown whose options are read from the page model's ClientGroupList property.
    /// </summary>
    [Display(Name = "TunnelCountryRockStressClientGroupId")]
    [SelectItems("ClientGroupList")]
    [Required]
    public Guid GroupId { get; set; }
    [Display(Name = "TunnelCountryRockStressClientName")]
    [Required]
    public string Name { get; set; }
    [Display(Name = "TunnelCountryRockStressClientDeviceNo")]
    [Required]
    public string DeviceNo { get; set; }
    [Display(Name = "TunnelCountryRockStressClientSourceValue")]
    [Required]
	public float SourceValue { get; set; }
    /// <summary>
    /// LaK and YaK are carried into CreateTunnelCountryRockStressClientDto by the create dialog's
    /// mapping, together with SourceValue.
    /// </summary>
    [Display(Name = "TunnelCountryRockStressClientLaK")]
    [Required]
	public float LaK { get; set; }
    [Display(Name = "TunnelCountryRockStressClientYaK")]
    [Required]
	public float YaK { get; set; }
    [Display(Name = "TunnelCountryRockStressClientRemark")]
    public string Remark { get; set; }
}

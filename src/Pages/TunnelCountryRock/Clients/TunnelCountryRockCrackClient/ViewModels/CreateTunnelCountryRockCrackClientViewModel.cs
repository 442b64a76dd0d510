/*
 * Form fields for creating a crack client. GroupId, Name, DeviceNo and SourceValue are marked
 * Required, and Remark is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient.ViewModels;

public class CreateTunnelCountryRockCrackClientViewModel
{
    /// <summary>
    /// SelectItems renders GroupId as a dropdown whose options are read from a ClientGroupList
    /// property of the page model.
    /// </summary>
    [Display(Name = "TunnelCountryRockCrackClientGroupId")]
    [SelectItems("ClientGroupList")]
    [Required]
    public Guid GroupId { get; set; }
    [Display(Name = "TunnelCountryRockCrackClientName")]
    [Required]
    public string Name { get; set; }
    [Display(Name = "TunnelCountryRockCrackClientDeviceNo")]
    [Required]
    public string DeviceNo { get; set; }
    [Display(Name = "TunnelCountryRockCrackClientSourceValue")]
    [Required]
	public float SourceValue { get; set; }
    [Display(Name = "TunnelCountryRockCrackClientRemark")]
    public string Remark { get; set; }
}

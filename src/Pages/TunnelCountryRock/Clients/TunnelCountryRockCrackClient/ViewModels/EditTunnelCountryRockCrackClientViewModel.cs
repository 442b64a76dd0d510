/*
 * Form fields for editing a crack client. They match the create form field for field, including
 * the labels, the group dropdown and the Required marks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient.ViewModels;

public class EditTunnelCountryRockCrackClientViewModel
{
    /// <summary>
    /// The dropdown reads its options from the page model's ClientGroupList, and the edit page's
    /// GET awaits InitAsync before the form renders.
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

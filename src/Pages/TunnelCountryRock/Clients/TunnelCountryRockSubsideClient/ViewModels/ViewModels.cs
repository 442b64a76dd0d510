/*
 * Form models for creating and editing a subside client, with identical fields. SelectItems ties
 * GroupId to the page's ClientGroupList, so the page must fill that list before the form renders.
 * Required marks the group, name, device number and base value as mandatory, while Remark may be
 * left empty. Display names are keys looked up in the localization resource that the web module
 * registers.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClient.ViewModels;

public class CreateTunnelCountryRockSubsideClientViewModel
{
    /// <summary>
    /// The dropdown shows group names as its text and posts the chosen group's Id string, which
    /// binds into this Guid.
    /// </summary>
    [SelectItems("ClientGroupList")]
    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientGroupId")]
    public Guid GroupId { get; set; }

    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientName")]
    public string Name { get; set; }

    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientDeviceNo")]
    public string DeviceNo { get; set; }

    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientBaseSourceValue")]
    public float BaseSourceValue { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientRemark")]
    public string Remark { get; set; }

}
public class EditTunnelCountryRockSubsideClientViewModel
{
    [SelectItems("ClientGroupList")]
    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientGroupId")]
    public Guid GroupId { get; set; }

    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientName")]
    public string Name { get; set; }

    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientDeviceNo")]
    public string DeviceNo { get; set; }

    [Required]
    [Display(Name = "TunnelCountryRockSubsideClientBaseSourceValue")]
    public float BaseSourceValue { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientRemark")]
    public string Remark { get; set; }

}

/*
 * Form models for creating and editing a node of a subside client. In the create form, ClientId
 * travels as a hidden field and ClientName is shown read-only; the page seeds both. The edit form
 * carries ClientId as an ordinary field. None of the fields has a Required attribute.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode.ViewModels;

public class CreateTunnelCountryRockSubsideClientNodeViewModel
{

    [HiddenInput]
    [Display(Name = "TunnelCountryRockSubsideClientNodeClientId")]
    public Guid ClientId { get; set; }

    [ReadOnlyInput]
    [Display(Name = "TunnelCountryRockSubsideClientNodeClientId")]
    public string ClientName { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeName")]
    public string Name { get; set; }

    /// <summary>
    /// Held as a byte, so only node numbers from 0 to 255 fit.
    /// </summary>
    [Display(Name = "TunnelCountryRockSubsideClientNodeNode")]
    public byte Node { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeSourceValue")]
    public float SourceValue { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeRemark")]
    public string Remark { get; set; }

}
public class EditTunnelCountryRockSubsideClientNodeViewModel
{

    [Display(Name = "TunnelCountryRockSubsideClientNodeClientId")]
    public Guid ClientId { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeName")]
    public string Name { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeNode")]
    public byte Node { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeSourceValue")]
    public float SourceValue { get; set; }

    [Display(Name = "TunnelCountryRockSubsideClientNodeRemark")]
    public string Remark { get; set; }

}

/*
 * Shared base for this module's pages. Every derived page localizes through
 * TunnelCountryRockResource and maps objects with the AutoMapper context registered for
 * TunnelCountryRockWebModule.
 */
using Zalvotia.Ics.TunnelCountryRock.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.TunnelCountryRock.Web.Pages;

public abstract class TunnelCountryRockPageModel : AbpPageModel
{
    protected TunnelCountryRockPageModel()
    {
        LocalizationResourceType = typeof(TunnelCountryRockResource);
        ObjectMapperContext = typeof(TunnelCountryRockWebModule);
    }
}

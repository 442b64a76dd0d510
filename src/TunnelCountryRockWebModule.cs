/*
 * Registers the web layer as a module. It depends on the application contracts, the shared theme,
 * AutoMapper and several UI packages, so those modules are configured first. PreConfigureServices
 * sets up data-annotation localization and adds the assembly's pages to MVC before MVC is built.
 * ConfigureServices then adds the navigation menu, the embedded files and the object mapper that
 * the page models use.
 */
using Bangle.Abp.TagHelperPlus;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Ics.Theme.Home;
using Zalvotia.Ics.TunnelCountryRock.Localization;
using Zalvotia.Ics.TunnelCountryRock.Web.Menus;
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.TunnelCountryRock.Web;

[DependsOn(
    typeof(TunnelCountryRockApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesModule))]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
public class TunnelCountryRockWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Display attribute names in this assembly's view models are resolved as keys in
            // TunnelCountryRockResource.
            options.AddAssemblyResource(
                typeof(TunnelCountryRockResource),
                typeof(TunnelCountryRockWebModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Lets MVC discover the Razor pages compiled into this assembly; the call is skipped
            // if the part is already registered.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(TunnelCountryRockWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new TunnelCountryRockMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Serves the files embedded in this assembly through the virtual file system.
            options.FileSets.AddEmbedded<TunnelCountryRockWebModule>();
        });

        // Registers the mapper under this module's context, which matches the ObjectMapperContext
        // set in the base page model.
        context.Services.AddAutoMapperObjectMapper<TunnelCountryRockWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, AutoMapper checks the mapping profiles found in this
            // assembly, so incomplete maps show up as configuration errors.
            options.AddMaps<TunnelCountryRockWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}

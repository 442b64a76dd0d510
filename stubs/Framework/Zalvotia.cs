// Stand-ins for the maker's UI packages and theme, and for a third party's tag-helper package, which no
// registry serves here. The theme's layout is Themes/Home/Layout.cshtml, set for every page by
// Pages/_ViewStart.cshtml; its modal script is Themes/Home/modal.js.
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesModule : AbpModule
    {
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts
{
    /// <summary>
    /// The echarts file of the npm package, which the host serves under /libs/echarts.
    /// </summary>
    public class EchartsScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/echarts/echarts.min.js");
        }
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    [DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
    public class ZalvotiaIcsThemeHomeModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<ZalvotiaIcsThemeHomeModule>());
        }
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}

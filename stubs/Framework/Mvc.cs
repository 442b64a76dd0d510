// Stand-in for ABP's MVC UI packages (Volo.Abp.AspNetCore.Mvc, its UI, widgets, bundling, Razor Pages,
// localization and shared theme parts), which no registry serves here: only the members this module calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ActionConstraints;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        protected Type LocalizationResourceType { get; set; }

        protected Type ObjectMapperContext { get; set; }

        protected IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        /// <summary>
        /// Always asks for IObjectMapper&lt;&gt; closed over ObjectMapperContext, so with no
        /// context set, MakeGenericType throws here. ABP instead falls back to the plain
        /// IObjectMapper in that case.
        /// </summary>
        protected IObjectMapper ObjectMapper =>
            (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected virtual NoContentResult NoContent()
        {
            return new NoContentResult();
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public Type[] ScriptTypes { get; set; }

        public Type[] StyleTypes { get; set; }
    }

    /// <summary>
    /// Notes each widget that a request renders, so the layout can bring the widget's bundles.
    /// </summary>
    public class WidgetRecordingViewComponentActivator : IViewComponentActivator
    {
        public object Create(ViewComponentContext context)
        {
            var type = context.ViewComponentDescriptor.TypeInfo.AsType();
            var httpContext = context.ViewContext.HttpContext;
            if (type.IsDefined(typeof(WidgetAttribute)))
            {
                ((List<Type>)(httpContext.Items[typeof(WidgetAttribute)] ??= new List<Type>())).Add(type);
            }
            return ActivatorUtilities.CreateInstance(httpContext.RequestServices, type);
        }

        public void Release(ViewComponentContext context, object viewComponent)
        {
            (viewComponent as IDisposable)?.Dispose();
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }

    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();
    }

    public static class WidgetBundles
    {
        /// <summary>
        /// The files of the contributors that the request's widgets name, each contributor's
        /// DependsOn first, each file once.
        /// </summary>
        public static IEnumerable<string> GetFiles(HttpContext httpContext, Func<WidgetAttribute, Type[]> contributorsOf)
        {
            var context = new BundleConfigurationContext();
            var added = new HashSet<Type>();
            void Add(Type contributor)
            {
                if (!added.Add(contributor))
                {
                    return;
                }
                foreach (var dependency in contributor.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
                {
                    Add(dependency);
                }
                ((BundleContributor)Activator.CreateInstance(contributor)).ConfigureBundle(context);
            }
            foreach (var widget in httpContext.Items[typeof(WidgetAttribute)] as List<Type> ?? new List<Type>())
            {
                foreach (var contributor in contributorsOf(widget.GetCustomAttribute<WidgetAttribute>()) ?? Type.EmptyTypes)
                {
                    Add(contributor);
                }
            }
            return context.Files.Distinct();
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        /// <summary>
        /// Given no assemblies, this stub records nothing. ABP instead uses the resource type's own
        /// assembly.
        /// </summary>
        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.Localization
{
    /// <summary>
    /// Reads a resource's texts from the JSON file embedded under the resource type's full name.
    /// </summary>
    public class JsonStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

        public IStringLocalizer Create(Type resourceSource)
        {
            return _localizers.GetOrAdd(resourceSource, type =>
            {
                using var stream = type.Assembly.GetManifestResourceStream(type.FullName + ".json");
                return new DictionaryStringLocalizer(stream == null ? new() : JsonSerializer.Deserialize<Dictionary<string, string>>(stream));
            });
        }

        public IStringLocalizer Create(string baseName, string location)
        {
            throw new NotSupportedException();
        }
    }

    public class DictionaryStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
    {
        public LocalizedString this[string name] =>
            texts.TryGetValue(name, out var value) ? new LocalizedString(name, value) : new LocalizedString(name, name, true);

        public LocalizedString this[string name, params object[] arguments] => new(name, string.Format(this[name], arguments));

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures)
        {
            return texts.Select(text => new LocalizedString(text.Key, text.Value));
        }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }

    /// <summary>
    /// Serves each application service as a controller under api/app/{service}/{method}, GET for
    /// the Get methods and POST for the others.
    /// </summary>
    public class ApplicationServiceControllerFeatureProvider : ControllerFeatureProvider, IControllerModelConvention
    {
        protected override bool IsController(TypeInfo typeInfo)
        {
            return typeof(IApplicationService).IsAssignableFrom(typeInfo) && typeInfo.IsClass && typeInfo.IsPublic && !typeInfo.IsAbstract;
        }

        public void Apply(ControllerModel controller)
        {
            if (!typeof(IApplicationService).IsAssignableFrom(controller.ControllerType))
            {
                return;
            }
            foreach (var action in controller.Actions)
            {
                action.Selectors[0].AttributeRouteModel = new AttributeRouteModel(new RouteAttribute(
                    $"api/app/{ToKebabCase(controller.ControllerName.Replace("AppService", ""))}/{ToKebabCase(action.ActionName)}"));
                // Every non-Get method becomes POST, and the route keeps the whole action name.
                // ABP's conventional controllers instead use PUT for Update and DELETE for Delete
                // methods, and drop such verb prefixes from the route.
                action.Selectors[0].ActionConstraints.Add(new HttpMethodActionConstraint(new[] { action.ActionName.StartsWith("Get") ? "GET" : "POST" }));
            }
        }

        private static string ToKebabCase(string name)
        {
            return Regex.Replace(name, "(?<!^)([A-Z])", "-$1").ToLowerInvariant();
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        /// <summary>
        /// Fixed by the constructor and left null when null is passed. ABP's ListResultDto instead
        /// has a settable Items that gives an empty list when unset.
        /// </summary>
        public IReadOnlyList<T> Items { get; } = items;
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            // ManifestEmbeddedFileProvider throws unless the assembly carries an embedded-files
            // manifest, and this stub takes no base namespace or folder. ABP's AddEmbedded instead
            // reads the plain embedded resources and accepts both arguments.
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    /// <summary>
    /// Sets up MVC with Razor Pages for every module's assembly, runs the modules'
    /// PreConfigure&lt;IMvcBuilder&gt; actions, localizes Display names through each assembly's
    /// resource, and serves static files from the embedded file sets.
    /// </summary>
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            var localizationOptions = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = services.AddMvc().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localizationOptions.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            foreach (var module in services.GetSingletonInstance<IModuleContainer>().Modules)
            {
                mvcBuilder.AddApplicationPartIfNotExists(module.Assembly);
            }
            var applicationServices = new ApplicationServiceControllerFeatureProvider();
            mvcBuilder.PartManager.FeatureProviders.Add(applicationServices);
            mvcBuilder.AddMvcOptions(options => options.Conventions.Add(applicationServices));
            services.ExecutePreConfiguredActions(mvcBuilder);

            services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, JsonStringLocalizerFactory>());
            services.Replace(ServiceDescriptor.Singleton<IViewComponentActivator, WidgetRecordingViewComponentActivator>());
            services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>, IWebHostEnvironment>((options, fileSystem, environment) =>
                options.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets.Append(environment.WebRootFileProvider)));
        }
    }
}

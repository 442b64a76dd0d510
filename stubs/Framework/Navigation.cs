// Stand-in for ABP's UI navigation and authorization packages, which no registry serves here, and for
// sign-in: the one local user holds every permission that a provider defines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation
{
    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class ApplicationMenu(string name)
    {
        public string Name { get; } = name;

        public List<ApplicationMenuItem> Items { get; } = new();

        public void AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
        }
    }

    public class ApplicationMenuItem(string name, string displayName, string url = null)
    {
        public string Name { get; } = name;

        public string DisplayName { get; } = displayName;

        public string Url { get; } = url;

        public List<ApplicationMenuItem> Items { get; } = new();

        public void AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
        }
    }

    public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        public ApplicationMenu Menu { get; } = menu;

        public IStringLocalizer GetLocalizer<T>()
        {
            return serviceProvider.GetRequiredService<IStringLocalizer<T>>();
        }

        public Task<bool> IsGrantedAsync(string permissionName)
        {
            return serviceProvider.GetRequiredService<IPermissionChecker>().IsGrantedAsync(permissionName);
        }
    }

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    /// <summary>
    /// Builds a menu by running the contributors registered in AbpNavigationOptions, in order.
    /// </summary>
    public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : IMenuManager, ITransientDependency
    {
        /// <summary>
        /// Contributors run in registration order and the menu is returned exactly as they left it,
        /// whereas ABP's MenuManager also normalizes the result by ordering items and removing
        /// empty ones, so here any dropping of entries or groups must be done by the contributors
        /// themselves.
        /// </summary>
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            var context = new MenuConfigurationContext(menu, serviceProvider);
            foreach (var contributor in options.Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context).ConfigureAwait(false);
            }
            return menu;
        }
    }
}

namespace Volo.Abp.Localization
{
    public class LocalizableString(Type resourceType, string name)
    {
        public Type ResourceType { get; } = resourceType;

        public string Name { get; } = name;

        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(PermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(PermissionDefinitionContext context);
    }

    public class PermissionDefinitionContext
    {
        public List<PermissionGroupDefinition> Groups { get; } = new();

        public PermissionGroupDefinition AddGroup(string name, Localization.LocalizableString displayName)
        {
            // Group names are not checked for duplicates here, so a second AddGroup with the same
            // name adds another group, whereas ABP's PermissionDefinitionContext throws when a
            // group name already exists.
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(group);
            return group;
        }
    }

    public class PermissionGroupDefinition(string name, Localization.LocalizableString displayName)
    {
        public string Name { get; } = name;

        public Localization.LocalizableString DisplayName { get; } = displayName;

        public Dictionary<string, Localization.LocalizableString> Permissions { get; } = new();

        public void AddPermission(string name, Localization.LocalizableString displayName)
        {
            Permissions.Add(name, displayName);
        }
    }

    public interface IPermissionChecker
    {
        Task<bool> IsGrantedAsync(string name);
    }

    /// <summary>
    /// A name is granted when a provider defines it, since the local user holds every defined
    /// permission.
    /// </summary>
    public class PermissionChecker(IEnumerable<IPermissionDefinitionProvider> providers) : IPermissionChecker, ITransientDependency
    {
        public Task<bool> IsGrantedAsync(string name)
        {
            var context = new PermissionDefinitionContext();
            foreach (var provider in providers)
            {
                provider.Define(context);
            }
            return Task.FromResult(context.Groups.Any(group => group.Permissions.ContainsKey(name)));
        }
    }
}

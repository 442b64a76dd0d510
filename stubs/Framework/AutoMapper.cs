// Stand-in for ABP's object-mapping and AutoMapper integration packages, which no registry serves
// here: the mapping itself is handed on to AutoMapper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    /// <summary>
    /// The mapper that a context (usually a module) asked for with AddAutoMapperObjectMapper.
    /// </summary>
    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(Assembly Assembly, bool Validate)> Maps { get; } = new();

        public void AddMaps<TModule>(bool validate = false)
        {
            Maps.Add((typeof(TModule).Assembly, validate));
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        public TDestination Map<TSource, TDestination>(TSource source)
        {
            return mapper.Map<TSource, TDestination>(source);
        }
    }

    /// <summary>
    /// Builds one AutoMapper configuration from the profiles of every assembly added with AddMaps,
    /// and checks the profiles of those added with validate at the application's start.
    /// </summary>
    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var maps = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps;
                var configuration = new MapperConfiguration(expression => expression.AddMaps(maps.Select(map => map.Assembly)));
                foreach (var profile in maps.Where(map => map.Validate).SelectMany(map => map.Assembly.GetTypes()).Where(typeof(Profile).IsAssignableFrom))
                {
                    ((IGlobalConfiguration)configuration).AssertConfigurationIsValid(profile.FullName);
                }
                return configuration.CreateMapper();
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            return services.AddTransient<IObjectMapper<TContext>, Volo.Abp.AutoMapper.AutoMapperObjectMapper<TContext>>();
        }
    }
}

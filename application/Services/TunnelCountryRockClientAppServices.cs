/*
 * Entity Framework Core implementations of the client service contracts. An abstract generic base
 * holds the context and the AutoMapper mapper that dependency injection supplies. Reads project
 * queries straight into DTOs with ProjectTo. Writes map the input onto an entity, save, and then
 * read the record back through GetAsync, so the caller gets the DTO as stored, GroupName included.
 * The concrete classes only close the generic types, except the node service, which adds a list
 * per sensor. ITransientDependency has ABP register each service as transient.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelCountryRock.Services;

/// <summary>
/// The new() constraint lets CreateAsync build the entity that the input is mapped onto.
/// TunnelCountryRockEntity supplies the Id and Name that the queries filter and sort by.
/// </summary>
public abstract class TunnelCountryRockCrudAppService<TEntity, TEntityDto, TCreateInput, TUpdateInput>
    : ITunnelCountryRockCrudAppService<TEntityDto, TCreateInput, TUpdateInput>, ITransientDependency
    where TEntity : TunnelCountryRockEntity, new()
{
    protected TunnelCountryRockDbContext DbContext { get; }

    protected IMapper Mapper { get; }

    protected TunnelCountryRockCrudAppService(TunnelCountryRockDbContext dbContext, IMapper mapper)
    {
        DbContext = dbContext;
        Mapper = mapper;
    }

    public virtual async Task<TEntityDto> GetAsync(Guid id)
    {
        // SingleAsync throws InvalidOperationException when no row has the id. The projection
        // selects only the DTO's members and joins the group where the DTO has GroupName.
        return await DbContext.Set<TEntity>().Where(entity => entity.Id == id)
            .ProjectTo<TEntityDto>(Mapper.ConfigurationProvider).SingleAsync().ConfigureAwait(false);
    }

    public virtual async Task<ListResultDto<TEntityDto>> GetAllListAsync()
    {
        // Sorted by Name in the database, so the database collation sets the order. An empty table
        // gives an empty list, not null.
        return new ListResultDto<TEntityDto>(await DbContext.Set<TEntity>().OrderBy(entity => entity.Name)
            .ProjectTo<TEntityDto>(Mapper.ConfigurationProvider).ToListAsync().ConfigureAwait(false));
    }

    public virtual async Task<TEntityDto> CreateAsync(TCreateInput input)
    {
        // The Id is set first, and the input types have no Id member, so the mapping keeps it and
        // it can key the read-back. For a crack sensor, the mapping copies GroupId, Name,
        // DeviceNo, SourceValue and Remark.
        var entity = Mapper.Map(input, new TEntity { Id = Guid.NewGuid() });
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync().ConfigureAwait(false);
        // The read-back fills members the input lacks, such as GroupName.
        return await GetAsync(entity.Id).ConfigureAwait(false);
    }

    public virtual async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        // SingleAsync loads a tracked entity and throws for an unknown id. Change tracking then
        // writes only the properties the mapping changed. Fields the update type lacks, such as a
        // stress sensor's GroupId, stay as stored.
        Mapper.Map(input, await DbContext.Set<TEntity>().SingleAsync(entity => entity.Id == id).ConfigureAwait(false));
        await DbContext.SaveChangesAsync().ConfigureAwait(false);
        return await GetAsync(id).ConfigureAwait(false);
    }
}

public class TunnelCountryRockClientGroupAppService(TunnelCountryRockDbContext dbContext, IMapper mapper)
    : TunnelCountryRockCrudAppService<TunnelCountryRockClientGroup, TunnelCountryRockClientGroupDto, CreateUpdateTunnelCountryRockClientGroupDto, CreateUpdateTunnelCountryRockClientGroupDto>(dbContext, mapper),
        ITunnelCountryRockClientGroupAppService;

public class TunnelCountryRockCrackClientAppService(TunnelCountryRockDbContext dbContext, IMapper mapper)
    : TunnelCountryRockCrudAppService<TunnelCountryRockCrackClient, TunnelCountryRockCrackClientDto, CreateTunnelCountryRockCrackClientDto, UpdateTunnelCountryRockCrackClientDto>(dbContext, mapper),
        ITunnelCountryRockCrackClientAppService;

public class TunnelCountryRockStressClientAppService(TunnelCountryRockDbContext dbContext, IMapper mapper)
    : TunnelCountryRockCrudAppService<TunnelCountryRockStressClient, TunnelCountryRockStressClientDto, CreateTunnelCountryRockStressClientDto, UpdateTunnelCountryRockStressClientDto>(dbContext, mapper),
        ITunnelCountryRockStressClientAppService;

public class TunnelCountryRockSubsideClientAppService(TunnelCountryRockDbContext dbContext, IMapper mapper)
    : TunnelCountryRockCrudAppService<TunnelCountryRockSubsideClient, TunnelCountryRockSubsideClientDto, CreateTunnelCountryRockSubsideClientDto, UpdateTunnelCountryRockSubsideClientDto>(dbContext, mapper),
        ITunnelCountryRockSubsideClientAppService;

public class TunnelCountryRockSubsideClientNodeAppService(TunnelCountryRockDbContext dbContext, IMapper mapper)
    : TunnelCountryRockCrudAppService<TunnelCountryRockSubsideClientNode, TunnelCountryRockSubsideClientNodeDto, CreateTunnelCountryRockSubsideClientNodeDto, UpdateTunnelCountryRockSubsideClientNodeDto>(dbContext, mapper),
        ITunnelCountryRockSubsideClientNodeAppService
{
    public async Task<ListResultDto<TunnelCountryRockSubsideClientNodeDto>> GetListAsync(Guid clientId)
    {
        // Filtered and sorted in the database by the numeric Node, so node 2 comes before node 10.
        // An unknown clientId gives an empty list.
        return new ListResultDto<TunnelCountryRockSubsideClientNodeDto>(await DbContext.Set<TunnelCountryRockSubsideClientNode>()
            .Where(node => node.ClientId == clientId).OrderBy(node => node.Node)
            .ProjectTo<TunnelCountryRockSubsideClientNodeDto>(Mapper.ConfigurationProvider).ToListAsync().ConfigureAwait(false));
    }
}

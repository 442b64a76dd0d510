/*
 * Contracts of the group, sensor and node services. One generic interface reads one record, lists
 * all, creates and updates, and it is closed once per entity with that entity's read, create and
 * update DTOs. The in modifiers make the input types contravariant, so a service typed for a base
 * input also counts as one for a derived input. The node contract adds a list filtered by sensor.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;

namespace Zalvotia.Ics.TunnelCountryRock.Clients;

public interface ITunnelCountryRockCrudAppService<TEntityDto, in TCreateInput, in TUpdateInput>
{
    /// <summary>
    /// The implementations here throw when no record has the id, because they read it with
    /// SingleAsync.
    /// </summary>
    Task<TEntityDto> GetAsync(Guid id);

    /// <summary>
    /// Every record, ordered by name.
    /// </summary>
    Task<ListResultDto<TEntityDto>> GetAllListAsync();

    Task<TEntityDto> CreateAsync(TCreateInput input);

    /// <summary>
    /// Returns the record as read back after saving, not the input echoed back.
    /// </summary>
    Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input);
}

public interface ITunnelCountryRockClientGroupAppService
    : ITunnelCountryRockCrudAppService<TunnelCountryRockClientGroupDto, CreateUpdateTunnelCountryRockClientGroupDto, CreateUpdateTunnelCountryRockClientGroupDto>
{
}

public interface ITunnelCountryRockCrackClientAppService
    : ITunnelCountryRockCrudAppService<TunnelCountryRockCrackClientDto, CreateTunnelCountryRockCrackClientDto, UpdateTunnelCountryRockCrackClientDto>
{
}

public interface ITunnelCountryRockStressClientAppService
    : ITunnelCountryRockCrudAppService<TunnelCountryRockStressClientDto, CreateTunnelCountryRockStressClientDto, UpdateTunnelCountryRockStressClientDto>
{
}

public interface ITunnelCountryRockSubsideClientAppService
    : ITunnelCountryRockCrudAppService<TunnelCountryRockSubsideClientDto, CreateTunnelCountryRockSubsideClientDto, UpdateTunnelCountryRockSubsideClientDto>
{
}

public interface ITunnelCountryRockSubsideClientNodeAppService
    : ITunnelCountryRockCrudAppService<TunnelCountryRockSubsideClientNodeDto, CreateTunnelCountryRockSubsideClientNodeDto, UpdateTunnelCountryRockSubsideClientNodeDto>
{
    /// <summary>
    /// The nodes of one subside sensor, ordered by node number.
    /// </summary>
    Task<ListResultDto<TunnelCountryRockSubsideClientNodeDto>> GetListAsync(Guid clientId);
}

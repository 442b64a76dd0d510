/*
 * The three reading tables share one generic base whose type argument fixes what SourceId points
 * to, so one generic query serves all three. The service picks the table from the kind, filters
 * and sorts in the database, and returns each row with its source's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;

/// <summary>
/// One reading of a sensor, or of a node for a subside reading.
/// </summary>
public abstract class TunnelCountryRockRecord<TSource>
    where TSource : TunnelCountryRockEntity
{
    public Guid Id { get; set; }

    public Guid SourceId { get; set; }

    public TSource Source { get; set; }

    /// <summary>
    /// Compared with the window bounds as plain values, with no conversion between time zones.
    /// </summary>
    public DateTime Time { get; set; }

    public float Value { get; set; }
}

public class TunnelCountryRockStressRecord : TunnelCountryRockRecord<TunnelCountryRockStressClient>
{
}

public class TunnelCountryRockCrackRecord : TunnelCountryRockRecord<TunnelCountryRockCrackClient>
{
}

public class TunnelCountryRockSubsideRecord : TunnelCountryRockRecord<TunnelCountryRockSubsideClientNode>
{
}

/// <summary>
/// Only chooses the table. In GetListAsync any value other than Stress and Crack, even an undefined
/// one cast from a number, reads the subside readings.
/// </summary>
public enum TunnelCountryRockRecordKind
{
    Stress,
    Crack,
    Subside
}

public class TunnelCountryRockRecordDto
{
    /// <summary>
    /// The name of the reading's sensor, or of its node.
    /// </summary>
    public string Name { get; set; }

    public DateTime Time { get; set; }

    public float Value { get; set; }
}

public interface ITunnelCountryRockRecordAppService : IApplicationService
{
    /// <summary>
    /// The readings of a kind from startTime up to, not including, endTime, in time order.
    /// </summary>
    Task<ListResultDto<TunnelCountryRockRecordDto>> GetListAsync(TunnelCountryRockRecordKind kind, DateTime startTime, DateTime endTime);
}

/// <summary>
/// As an IApplicationService it is served as a controller, so GetListAsync answers GET at
/// api/app/tunnel-country-rock-record/get-list.
/// </summary>
public class TunnelCountryRockRecordAppService(TunnelCountryRockDbContext dbContext) : ITunnelCountryRockRecordAppService, ITransientDependency
{
    public async Task<ListResultDto<TunnelCountryRockRecordDto>> GetListAsync(TunnelCountryRockRecordKind kind, DateTime startTime, DateTime endTime)
    {
        return new ListResultDto<TunnelCountryRockRecordDto>(kind switch
        {
            TunnelCountryRockRecordKind.Stress => await GetListAsync(dbContext.StressRecords, startTime, endTime).ConfigureAwait(false),
            TunnelCountryRockRecordKind.Crack => await GetListAsync(dbContext.CrackRecords, startTime, endTime).ConfigureAwait(false),
            _ => await GetListAsync(dbContext.SubsideRecords, startTime, endTime).ConfigureAwait(false)
        });
    }

    /// <summary>
    /// Generic over the source type so each typed DbSet can be passed in. IQueryable&lt;T&gt; is
    /// covariant, so a DbSet of stress records converts, and TSource is inferred as the stress
    /// sensor type.
    /// </summary>
    private static Task<List<TunnelCountryRockRecordDto>> GetListAsync<TSource>(IQueryable<TunnelCountryRockRecord<TSource>> records, DateTime startTime, DateTime endTime)
        where TSource : TunnelCountryRockEntity
    {
        // The start is inclusive and the end exclusive. For example, 08:00 to 09:00 keeps a
        // reading at 08:00:00 and drops one at 09:00:00. A start at or after the end gives an
        // empty list.
        return records.Where(record => record.Time >= startTime && record.Time < endTime).OrderBy(record => record.Time)
            .Select(record => new TunnelCountryRockRecordDto { Name = record.Source.Name, Time = record.Time, Value = record.Value })
            .ToListAsync();
    }
}

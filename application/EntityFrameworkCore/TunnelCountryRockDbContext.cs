/*
 * Entity Framework Core context with one set per stored type: groups, the three sensor kinds,
 * subside nodes and the three reading tables. Each property is an expression-bodied call to
 * Set<T>(), so it returns the context's own set rather than a stored field. The services query
 * these properties or Set<TEntity>() directly, and both reach the same table.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;

namespace Zalvotia.Ics.TunnelCountryRock.EntityFrameworkCore;

public class TunnelCountryRockDbContext(DbContextOptions<TunnelCountryRockDbContext> options) : DbContext(options)
{
    public DbSet<TunnelCountryRockClientGroup> ClientGroups => Set<TunnelCountryRockClientGroup>();

    public DbSet<TunnelCountryRockCrackClient> CrackClients => Set<TunnelCountryRockCrackClient>();

    public DbSet<TunnelCountryRockStressClient> StressClients => Set<TunnelCountryRockStressClient>();

    public DbSet<TunnelCountryRockSubsideClient> SubsideClients => Set<TunnelCountryRockSubsideClient>();

    public DbSet<TunnelCountryRockSubsideClientNode> SubsideClientNodes => Set<TunnelCountryRockSubsideClientNode>();

    public DbSet<TunnelCountryRockStressRecord> StressRecords => Set<TunnelCountryRockStressRecord>();

    public DbSet<TunnelCountryRockCrackRecord> CrackRecords => Set<TunnelCountryRockCrackRecord>();

    public DbSet<TunnelCountryRockSubsideRecord> SubsideRecords => Set<TunnelCountryRockSubsideRecord>();
}

// Stand-in for the sensors (devices): while the host runs, it stores one reading per stress and crack
// sensor and per subside node every Sensors:IntervalSeconds, near that sensor's or node's source value.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Zalvotia.Ics.TunnelCountryRock.EntityFrameworkCore;
using Zalvotia.Ics.TunnelCountryRock.TunnelCountryRocks;

namespace Zalvotia.Ics.TunnelCountryRock.Sensors;

public class TunnelCountryRockSensorsStandIn(IServiceScopeFactory scopeFactory, IConfiguration configuration) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        var interval = TimeSpan.FromSeconds(configuration.GetValue("Sensors:IntervalSeconds", 5));
        while (!stoppingToken.IsCancellationRequested)
        {
            await Task.Delay(interval, stoppingToken).ConfigureAwait(false);
            using var scope = scopeFactory.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<TunnelCountryRockDbContext>();
            var now = DateTime.Now;
            dbContext.StressRecords.AddRange((await dbContext.StressClients.ToListAsync(stoppingToken).ConfigureAwait(false))
                .Select(client => new TunnelCountryRockStressRecord { Id = Guid.NewGuid(), SourceId = client.Id, Time = now, Value = Near(client.SourceValue) }));
            dbContext.CrackRecords.AddRange((await dbContext.CrackClients.ToListAsync(stoppingToken).ConfigureAwait(false))
                .Select(client => new TunnelCountryRockCrackRecord { Id = Guid.NewGuid(), SourceId = client.Id, Time = now, Value = Near(client.SourceValue) }));
            dbContext.SubsideRecords.AddRange((await dbContext.SubsideClientNodes.ToListAsync(stoppingToken).ConfigureAwait(false))
                .Select(node => new TunnelCountryRockSubsideRecord { Id = Guid.NewGuid(), SourceId = node.Id, Time = now, Value = Near(node.SourceValue) }));
            await dbContext.SaveChangesAsync(stoppingToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// The value moved by up to 5% of itself (at least 0.05) either way.
    /// </summary>
    private static float Near(float value)
    {
        return value + (Random.Shared.NextSingle() * 2 - 1) * Math.Max(Math.Abs(value) * 0.05f, 0.05f);
    }
}

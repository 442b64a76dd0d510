/*
 * Entity classes that the database context stores. A base class gives every entity a Guid Id, a
 * Name and a Remark. Sensors of three kinds derive from an abstract sensor tied to a group, each
 * kind adding its own float settings, and subside sensors own numbered nodes.
 */
using System;

namespace Zalvotia.Ics.TunnelCountryRock.Clients;

public abstract class TunnelCountryRockEntity
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string Remark { get; set; }
}

public class TunnelCountryRockClientGroup : TunnelCountryRockEntity
{
}

/// <summary>
/// A sensor of one kind, in a group.
/// </summary>
public abstract class TunnelCountryRockClient : TunnelCountryRockEntity
{
    /// <summary>
    /// GroupId and Group describe one relationship. The services set only GroupId, and reads reach
    /// Group.Name through it.
    /// </summary>
    public Guid GroupId { get; set; }

    public TunnelCountryRockClientGroup Group { get; set; }

    public string DeviceNo { get; set; }
}

public class TunnelCountryRockCrackClient : TunnelCountryRockClient
{
    public float SourceValue { get; set; }
}

public class TunnelCountryRockStressClient : TunnelCountryRockClient
{
    public float SourceValue { get; set; }

    public float LaK { get; set; }

    public float YaK { get; set; }
}

public class TunnelCountryRockSubsideClient : TunnelCountryRockClient
{
    public float BaseSourceValue { get; set; }
}

/// <summary>
/// A numbered measuring point of a subside sensor.
/// </summary>
public class TunnelCountryRockSubsideClientNode : TunnelCountryRockEntity
{
    /// <summary>
    /// Ties the node to its subside sensor; Client is the navigation over the same key.
    /// </summary>
    public Guid ClientId { get; set; }

    public TunnelCountryRockSubsideClient Client { get; set; }

    public byte Node { get; set; }

    public float SourceValue { get; set; }
}

/*
 * Data shapes that the client services take and return for sensor groups, the three sensor kinds
 * and the nodes of subside sensors. Create inputs carry the editable fields. The read DTOs add the
 * Id and, for sensors, GroupName. Update inputs reuse the create shape, except for stress sensors,
 * where the create input derives from the update input instead.
 */
using System;

namespace Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;

public class CreateUpdateTunnelCountryRockClientGroupDto
{
    public string Name { get; set; }

    public string Remark { get; set; }
}

public class TunnelCountryRockClientGroupDto : CreateUpdateTunnelCountryRockClientGroupDto
{
    public Guid Id { get; set; }
}

public class CreateTunnelCountryRockCrackClientDto
{
    public Guid GroupId { get; set; }

    public string Name { get; set; }

    public string DeviceNo { get; set; }

    public float SourceValue { get; set; }

    public string Remark { get; set; }
}

/// <summary>
/// Inherits GroupId, so an update also maps a group onto the crack sensor.
/// </summary>
public class UpdateTunnelCountryRockCrackClientDto : CreateTunnelCountryRockCrackClientDto
{
}

public class TunnelCountryRockCrackClientDto : CreateTunnelCountryRockCrackClientDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// Not a member of the entity: AutoMapper flattening fills it from Group.Name, so a projected
    /// query joins the group table.
    /// </summary>
    public string GroupName { get; set; }
}

/// <summary>
/// An update keeps the sensor's group, so only the create DTO names it.
/// </summary>
public class UpdateTunnelCountryRockStressClientDto
{
    public string Name { get; set; }

    public string DeviceNo { get; set; }

    public float SourceValue { get; set; }

    public float LaK { get; set; }

    public float YaK { get; set; }

    public string Remark { get; set; }
}

public class CreateTunnelCountryRockStressClientDto : UpdateTunnelCountryRockStressClientDto
{
    public Guid GroupId { get; set; }
}

public class TunnelCountryRockStressClientDto : CreateTunnelCountryRockStressClientDto
{
    public Guid Id { get; set; }

    public string GroupName { get; set; }
}

public class CreateTunnelCountryRockSubsideClientDto
{
    public Guid GroupId { get; set; }

    public string Name { get; set; }

    public string DeviceNo { get; set; }

    public float BaseSourceValue { get; set; }

    public string Remark { get; set; }
}

public class UpdateTunnelCountryRockSubsideClientDto : CreateTunnelCountryRockSubsideClientDto
{
}

public class TunnelCountryRockSubsideClientDto : CreateTunnelCountryRockSubsideClientDto
{
    public Guid Id { get; set; }

    public string GroupName { get; set; }
}

public class CreateTunnelCountryRockSubsideClientNodeDto
{
    public Guid ClientId { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// A byte, so node numbers run from 0 to 255. The node service sorts a sensor's nodes by this
    /// number.
    /// </summary>
    public byte Node { get; set; }

    public float SourceValue { get; set; }

    public string Remark { get; set; }
}

public class UpdateTunnelCountryRockSubsideClientNodeDto : CreateTunnelCountryRockSubsideClientNodeDto
{
}

public class TunnelCountryRockSubsideClientNodeDto : CreateTunnelCountryRockSubsideClientNodeDto
{
    public Guid Id { get; set; }
}

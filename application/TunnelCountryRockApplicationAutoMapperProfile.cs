/*
 * AutoMapper maps for the client services. Each entity maps to its read DTO, and ProjectTo turns
 * that map into a query. Each create and update input maps back onto its entity. Members pair by
 * name, and GroupName comes from Group.Name by flattening.
 */
using AutoMapper;
using Zalvotia.Ics.TunnelCountryRock.Clients;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;

namespace Zalvotia.Ics.TunnelCountryRock;

public class TunnelCountryRockApplicationAutoMapperProfile : Profile
{
    public TunnelCountryRockApplicationAutoMapperProfile()
    {
        CreateMap<TunnelCountryRockClientGroup, TunnelCountryRockClientGroupDto>();
        // Groups use one input type for both create and update, so this single map serves both.
        CreateMap<CreateUpdateTunnelCountryRockClientGroupDto, TunnelCountryRockClientGroup>();

        CreateMap<TunnelCountryRockCrackClient, TunnelCountryRockCrackClientDto>();
        CreateMap<CreateTunnelCountryRockCrackClientDto, TunnelCountryRockCrackClient>();
        // Declared separately even though the type derives from the create input, because the
        // update service maps from this exact type.
        CreateMap<UpdateTunnelCountryRockCrackClientDto, TunnelCountryRockCrackClient>();

        CreateMap<TunnelCountryRockStressClient, TunnelCountryRockStressClientDto>();
        CreateMap<CreateTunnelCountryRockStressClientDto, TunnelCountryRockStressClient>();
        // This source type has no GroupId, so updating a stress sensor never touches its group.
        CreateMap<UpdateTunnelCountryRockStressClientDto, TunnelCountryRockStressClient>();

        CreateMap<TunnelCountryRockSubsideClient, TunnelCountryRockSubsideClientDto>();
        CreateMap<CreateTunnelCountryRockSubsideClientDto, TunnelCountryRockSubsideClient>();
        CreateMap<UpdateTunnelCountryRockSubsideClientDto, TunnelCountryRockSubsideClient>();

        CreateMap<TunnelCountryRockSubsideClientNode, TunnelCountryRockSubsideClientNodeDto>();
        CreateMap<CreateTunnelCountryRockSubsideClientNodeDto, TunnelCountryRockSubsideClientNode>();
        CreateMap<UpdateTunnelCountryRockSubsideClientNodeDto, TunnelCountryRockSubsideClientNode>();
    }
}

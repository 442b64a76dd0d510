/*
 * AutoMapper maps between the Razor Pages' view models and the client DTOs. For each sensor kind,
 * and for nodes, a create view model maps to its create input, the read DTO fills the edit view
 * model, and the edit view model maps back to the update input. Groups use one view model for both
 * create and edit. Members pair by name on both sides.
 */
using AutoMapper;
using Zalvotia.Ics.TunnelCountryRock.Clients.Dtos;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockClientGroup.ViewModels;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockCrackClient.ViewModels;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockStressClient.ViewModels;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClient.ViewModels;
using Zalvotia.Ics.TunnelCountryRock.Web.Pages.TunnelCountryRock.Clients.TunnelCountryRockSubsideClientNode.ViewModels;

namespace Zalvotia.Ics.TunnelCountryRock.Web;

public class TunnelCountryRockWebAutoMapperProfile : Profile
{
    public TunnelCountryRockWebAutoMapperProfile()
    {
        CreateMap<CreateEditTunnelCountryRockClientGroupViewModel, CreateUpdateTunnelCountryRockClientGroupDto>();
        // Filling the form from the read DTO means editing starts from the stored values.
        CreateMap<TunnelCountryRockClientGroupDto, CreateEditTunnelCountryRockClientGroupViewModel>();

        CreateMap<CreateTunnelCountryRockCrackClientViewModel, CreateTunnelCountryRockCrackClientDto>();
        CreateMap<TunnelCountryRockCrackClientDto, EditTunnelCountryRockCrackClientViewModel>();
        // The crack update input carries GroupId, so the edit view model's value under that name
        // is mapped onto the stored sensor.
        CreateMap<EditTunnelCountryRockCrackClientViewModel, UpdateTunnelCountryRockCrackClientDto>();

        CreateMap<CreateTunnelCountryRockStressClientViewModel, CreateTunnelCountryRockStressClientDto>();
        CreateMap<TunnelCountryRockStressClientDto, EditTunnelCountryRockStressClientViewModel>();
        // The stress update input has no GroupId, so editing through this path cannot move a
        // stress sensor to another group.
        CreateMap<EditTunnelCountryRockStressClientViewModel, UpdateTunnelCountryRockStressClientDto>();

        CreateMap<CreateTunnelCountryRockSubsideClientViewModel, CreateTunnelCountryRockSubsideClientDto>();
        CreateMap<TunnelCountryRockSubsideClientDto, EditTunnelCountryRockSubsideClientViewModel>();
        // Like the crack update input, the subside update input carries GroupId through to the
        // stored sensor.
        CreateMap<EditTunnelCountryRockSubsideClientViewModel, UpdateTunnelCountryRockSubsideClientDto>();

        CreateMap<CreateTunnelCountryRockSubsideClientNodeViewModel, CreateTunnelCountryRockSubsideClientNodeDto>();
        CreateMap<TunnelCountryRockSubsideClientNodeDto, EditTunnelCountryRockSubsideClientNodeViewModel>();
        // The node update input carries ClientId, so an edit also maps the node's sensor back onto
        // the node.
        CreateMap<EditTunnelCountryRockSubsideClientNodeViewModel, UpdateTunnelCountryRockSubsideClientNodeDto>();
    }
}

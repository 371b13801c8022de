/*
 * Wires the library into Microsoft.Extensions.DependencyInjection through one extension method. It
 * registers a singleton URI builder, a named HttpClient based on the backend URI, AutoMapper, and
 * a transient implementation for each service interface of Cirrus.Core.Services. A caller adds
 * this to a ServiceCollection, builds the provider and resolves services by interface, as the
 * example does. The collection is returned, so further registrations can be chained.
 */
using System;
using Cirrus.Core.Services.ClaimsManagement;
using Cirrus.Core.Services.Demat;
using Cirrus.Core.Services.Organisations;
using Cirrus.Core.Services.StaticFiles;
using Cirrus.Core.Services.Tenants;
using Cirrus.Core.Services.Tickets;
using Cirrus.Core.Services.Utilisateurs;
using Cirrus.Infrastructure.Services.ClaimsManagements;
using Cirrus.Infrastructure.Services.Demat;
using Cirrus.Infrastructure.Services.Organisations;
using Cirrus.Infrastructure.Services.StaticFiles;
using Cirrus.Infrastructure.Services.Tenants;
using Cirrus.Infrastructure.Services.Tickets;
using Cirrus.Infrastructure.Services.Utilisateurs;
using Microsoft.Extensions.DependencyInjection;

namespace Cirrus.Infrastructure;
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the "api_client" HttpClient against baseUri, the public URI builder, the mapper
    /// and every service under its interface.
    /// </summary>
    public static IServiceCollection AddInfrastructure(this IServiceCollection services, string baseUri, string baseAuthUri)
    {
        // Built once, here and not lazily. baseAuthUri is used only by this builder; the
        // HttpClient takes baseUri alone.
        services.AddSingleton<IPublicUriBuilder>(new PublicUriBuilder(baseUri, baseAuthUri));
        services.AddHttpClient("api_client", client => client.BaseAddress = new Uri(baseUri));
        services.AddAutoMapper(cfg => { });

        // Transient: every resolution builds a new instance, so callers share no instance state.
        // Each interface is registered once; if a second registration of the same interface were
        // added, GetRequiredService would return the last one.
        services.AddTransient<ICreateOrganisationService, CreateOrganisationService>();
        services.AddTransient<IGetOrganisationService, GetOrganisationService>();
        services.AddTransient<ISearchOrganisationService, SearchOrganisationService>();
        services.AddTransient<IUpdateOrganisationService, UpdateOrganisationService>();

        services.AddTransient<IAjouterTenantAdresseService, AjouterTenantAdresseService>();
        services.AddTransient<ICreerTenantService, CreerTenantService>();
        services.AddTransient<IGetTenantService, GetTenantService>();
        services.AddTransient<IModifierTenantAdresseService, ModifierTenantAdresseService>();
        services.AddTransient<IModifierTenantService, ModifierTenantService>();
        services.AddTransient<ISearchTenantService, SearchTenantService>();

        services.AddTransient<ICreateUserService, CreateUserService>();
        services.AddTransient<IGetUserContextService, GetUserContextService>();
        // ISearchUsersService is declared in Cirrus.Core.Services.Tenants, so that using is what
        // brings it in.
        services.AddTransient<ISearchUsersService, SearchUserService>();
        services.AddTransient<IUpdateUserService, UpdateUserService>();

        services.AddTransient<ICreateMessagePromoService, CreateMessagePromoService>();
        services.AddTransient<ISearchMessagePromoService, SearchMessagePromoService>();
        services.AddTransient<IUpdateMessagePromoService, UpdateMessagePromoService>();

        services.AddTransient<IResendTicketService, ResendTicketService>();
        services.AddTransient<ISearchTicketsService, SearchTicketService>();
        services.AddTransient<IVisualisationTicketService, VisualisationTicketService>();

        services.AddTransient<IDownloadService, DownloadService>();
        services.AddTransient<IUploadFileService, UploadFileService>();

        services.AddTransient<IClaimsManagementService, ClaimsManagementService>();

        return services;
    }
}

/*
 * Reads and changes user access through the "api_client" HttpClient. It fetches the current user's
 * context, loads a given user's profile, and grants or revokes a user's access to a tenant. Ids
 * travel as path segments, and none of these methods catch or log errors, so exceptions go
 * straight to the caller.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;
using Cirrus.Core.Services.Utilisateurs;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Utilisateurs;
public class GetUserContextService : IGetUserContextService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;
    public GetUserContextService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }
    public async Task<UtilisateurViewModel> GetUserContext()
    {
        const string uriStr = ApiEndpoints.Utilisateurs.GetUserContext;
        var response = await _httpApiClient.DoGetAsync<UtilisateurViewModel>(uriStr);

        // Returns only the envelope's data. GetUserContextWithEnvelope calls the same endpoint but
        // keeps the whole envelope.
        return response.data;
    }

    public async Task<HttpBackendApiResult<UtilisateurViewModel>> GetUserContextWithEnvelope()
    {
        const string uriStr = ApiEndpoints.Utilisateurs.GetUserContext;
        var response = await _httpApiClient.DoGetAsync<UtilisateurViewModel>(uriStr);

        return response;
    }

    public async Task<HttpBackendApiResult<UtilisateurViewModel>> GrantAccessToTenant(Guid userId, Guid organisationId, Guid tenantId)
    {
        // The path ends in ".../{userId}/{organisationId}/{tenantId}" and no request object is
        // passed to the POST. Revoke follows the same pattern.
        var uriStr = $"{ApiEndpoints.Utilisateurs.GrantTenantAccess}/{userId}/{organisationId}/{tenantId}";
        var response = await _httpApiClient.DoPostAsync<UtilisateurViewModel>(uriStr);

        return response;
    }
    public async Task<HttpBackendApiResult<UtilisateurViewModel>> RevokeAccessToTenant(Guid userId, Guid organisationId, Guid tenantId)
    {
        var uriStr = $"{ApiEndpoints.Utilisateurs.RevokeTenantAccess}/{userId}/{organisationId}/{tenantId}";
        var response = await _httpApiClient.DoPostAsync<UtilisateurViewModel>(uriStr);

        return response;
    }

    public async Task<HttpBackendApiResult<UtilisateurViewModel>> LoadUserProfileWithEnvelope(Guid userId)
    {
        // Unlike GetUserContext, this reads the profile of a given user id.
        var uriStr = $"{ApiEndpoints.Utilisateurs.LoadUserProfile}/{userId}";
        var response = await _httpApiClient.DoGetAsync<UtilisateurViewModel>(uriStr);

        return response;
    }
}

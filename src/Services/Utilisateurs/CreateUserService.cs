/*
 * Creates a user by posting the caller's request to a fixed user endpoint through the "api_client"
 * HttpClient, and hands back the backend result envelope.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Services.Utilisateurs;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Utilisateurs;
public class CreateUserService : ICreateUserService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    public CreateUserService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }

    public async Task<HttpBackendApiResult<CreerUtilisateurResponse>> CreateUser(CreerUtilisateurRequest request)
    {
        try
        {
            const string uriStr = ApiEndpoints.Utilisateurs.CreateUser;

            // The request is forwarded as built, and no fields are checked or altered here.
            var response = await _httpApiClient.DoPostAsync<CreerUtilisateurResponse>(uriStr, request);

            return response;
        }
        catch (Exception)
        {
            // Failures propagate unchanged and are not logged.
            throw;
        }
    }
}

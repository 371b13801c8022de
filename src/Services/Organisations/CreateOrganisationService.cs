/*
 * Creates an organisation by posting the caller's creation request to a fixed organisations
 * endpoint with the "api_client" HttpClient, and hands back the backend result envelope.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.Organisations;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Organisations;
public class CreateOrganisationService : ICreateOrganisationService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    public CreateOrganisationService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }
    public async Task<HttpBackendApiResult<OrganisationCreationResponse>> CreateOrganisation(OrganisationCreationRequest request)
    {
        try
        {
             // No validation happens here, so the request object reaches the backend exactly as
             // the caller built it.
             var response = await _httpApiClient.DoPostAsync<OrganisationCreationResponse>(ApiEndpoints.Organisations.CreationOrganisation, request);

            return response;
        }
        catch (Exception)
        {
            // Failures reach the caller unchanged and are not logged.
            throw;
        }
    }
}

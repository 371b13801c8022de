/*
 * Reads one organisation by id with a GET through the "api_client" HttpClient, refusing an empty
 * id before any network call.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.Organisations;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Organisations;
public class GetOrganisationService : IGetOrganisationService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    public GetOrganisationService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }
    public async Task<HttpBackendApiResult<OrganisationLireResponse>> GetOrganisation(Guid organisationId)
    {
        try
        {
            // Guid.Empty is rejected locally, and the thrown exception lands in the catch below,
            // where it is logged and rethrown to the caller.
            if (organisationId == Guid.Empty)
            {
                throw new Exception();
            }
            var uriStr = $"{ApiEndpoints.Organisations.LireOrganisation}/{organisationId}";

            // The id appears both in the path, as ".../{organisationId}", and as a separate string
            // argument to DoGetAsync.
            var data = await _httpApiClient.DoGetAsync<OrganisationLireResponse>(uriStr, organisationId.ToString());

            return data;
        }
        catch (Exception ex)
        {
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

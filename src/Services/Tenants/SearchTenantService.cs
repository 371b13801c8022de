/*
 * Runs a paged tenant search by posting the request to a fixed endpoint through the "api_client"
 * HttpClient, with the sort forced to "Nom" ascending.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tenants;
public class SearchTenantService : ISearchTenantService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;
    public SearchTenantService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }
    public async Task<HttpBackendApiResult<SearchTenantsPaginesResponse>> SearchTenant(SearchTenantsPaginesRequest request)
    {
        try
        {
            const string uriStr = ApiEndpoints.Tenants.SearchTenant;

            // The caller's sort choice is overwritten on the request object itself, so the caller
            // still sees the forced values afterwards.
            request.SortColumn = "Nom";
            request.SortDescending = false;

            var response = await _httpApiClient.DoPostAsync<SearchTenantsPaginesResponse>(uriStr, request);

            return response;
        }
        catch (Exception ex)
        {
            // Errors are written to the console before being rethrown to the caller.
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

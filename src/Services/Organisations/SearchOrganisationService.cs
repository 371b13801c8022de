/*
 * Runs a paged organisation search by posting the request to a fixed endpoint through the
 * "api_client" HttpClient, always asking for sort column "Nom" ascending.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.Organisations;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Organisations
{
    public class SearchOrganisationService : ISearchOrganisationService
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public SearchOrganisationService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        public async Task<HttpBackendApiResult<SearchOrganisationsPaginesResponse>> SearchOrganisation(SearchOrganisationsPaginesRequest request)
        {
            try
            {
                const string uriStr = ApiEndpoints.Organisations.SearchOrganisation;

                // Overwrites whatever sort the caller set. Because the request object itself is
                // changed, the caller sees "Nom" and false on it afterwards.
                request.SortColumn = "Nom";
                request.SortDescending = false;

                var response = await _httpApiClient.DoPostAsync<SearchOrganisationsPaginesResponse>(uriStr, request);

                return response;
            }
            catch (Exception ex)
            {
                // Errors are written to the console and then rethrown, so the caller still handles
                // them.
                DebugHelpers.W(ex.Message);
                throw;
            }
        }
    }
}

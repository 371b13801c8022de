/*
 * Runs a paged user search by posting the request to a fixed endpoint with the "api_client"
 * HttpClient, forcing the sort to "Nom" ascending.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Utilisateurs
{
    public class SearchUserService : ISearchUsersService
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public SearchUserService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        public async Task<HttpBackendApiResult<SearchUsersPaginesResponse>> SearchUsers(SearchUsersPaginesRequest request)
        {
            try
            {
                const string uriStr = ApiEndpoints.Utilisateurs.SearchUsers;

                // Overrides any sort the caller asked for, writing into the caller's own request
                // object before it is sent.
                request.SortColumn = "Nom";
                request.SortDescending = false;

                var response = await _httpApiClient.DoPostAsync<SearchUsersPaginesResponse>(uriStr, request);

                return response;
            }
            catch (Exception ex)
            {
                // Logs the exception message to the console, then rethrows so the caller still
                // receives it.
                DebugHelpers.W(ex.Message);
                throw;
            }
        }
    }
}

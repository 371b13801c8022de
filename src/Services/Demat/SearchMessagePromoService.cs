/*
 * Searches promotional messages page by page by posting the caller's search request to a fixed
 * Demat endpoint through the "api_client" HttpClient, and returns the typed result envelope.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Services.Demat;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Demat
{
    public class SearchMessagePromoService : ISearchMessagePromoService
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public SearchMessagePromoService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        public async Task<HttpBackendApiResult<SearchMessagesPromosPaginesResponse>> SearchMessagePromo(SearchMessagesPromosPaginesRequest request)
        {
            try
            {
                const string uriStr = ApiEndpoints.Demat.RechercheMessagesPromotionnels;

                // The request is sent as given, because unlike the organisation, tenant and user
                // searches, no sort order is forced here.
                var response = await _httpApiClient.DoPostAsync<SearchMessagesPromosPaginesResponse>(uriStr, request);

                return response;
            }
            catch (Exception ex)
            {
                // Logs the message to the console before rethrowing, so the caller still receives
                // the original exception.
                DebugHelpers.W(ex.Message);
                throw;
            }
        }
    }
}

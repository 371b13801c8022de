/*
 * Searches the ticket journal page by page by posting the caller's request to a fixed Demat
 * endpoint with the "api_client" HttpClient, and returns the typed envelope.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;
using Cirrus.Core.Services.Tickets;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tickets
{
    public class SearchTicketService : ISearchTicketsService
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public SearchTicketService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        public async Task<HttpBackendApiResult<SearchJournalPaginesResponse>> SearchTickets(SearchJournalPaginesRequest request)
        {
            try
            {
                const string uriStr = ApiEndpoints.Demat.SearchTickets;

                // No sort is imposed here, unlike the organisation, tenant and user searches, so
                // the request goes as the caller built it.
                var response = await _httpApiClient.DoPostAsync<SearchJournalPaginesResponse>(uriStr, request);

                return response;
            }
            catch (Exception ex)
            {
                // Errors are logged, then rethrown.
                DebugHelpers.W(ex.Message);
                throw;
            }
        }
    }
}

/*
 * Fetches one ticket for display with a GET through the "api_client" HttpClient, addressing it by
 * the request's EntityId in the path.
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
    public class VisualisationTicketService : IVisualisationTicketService
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public VisualisationTicketService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        public async Task<HttpBackendApiResult<VisualiserTicketResponse>> VisualiserTicket(VisualiserTicketRequest request)
        {
            try
            {
                // Only request.EntityId is taken from the request, and it is appended as the last
                // path segment.
                var uriStr = $"{ApiEndpoints.Demat.VisualiserTicket}/{request.EntityId}";

                var response = await _httpApiClient.DoGetAsync<VisualiserTicketResponse>(uriStr);

                return response;
            }
            catch (Exception ex)
            {
                // Logs the error message to the console before rethrowing it to the caller.
                DebugHelpers.W(ex.Message);
                throw;
            }
        }
    }
}

/*
 * Asks the backend to resend a ticket by posting the caller's request to a fixed Demat endpoint
 * through the "api_client" HttpClient.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Services.Tickets;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tickets
{
    public class ResendTicketService : IResendTicketService
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public ResendTicketService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        public async Task<HttpBackendApiResult<object>> ResendTicket(ResendTicketRequest request)
        {
            try
            {
                const string uriStr = ApiEndpoints.Demat.ResendTicket;

                // The response body type is object, so callers get an envelope without a specific
                // typed payload.
                var response = await _httpApiClient.DoPostAsync<object>(uriStr, request);

                return response;
            }
            catch (Exception ex)
            {
                // Logs the message to the console and rethrows.
                DebugHelpers.W(ex.Message);
                throw;
            }
        }
    }
}

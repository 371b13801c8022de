/*
 * Creates a promotional message by posting the caller's request to a fixed Demat endpoint, through
 * the named "api_client" HttpClient from the factory, and returns the backend result envelope as
 * received.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Services.Demat;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Demat;
public class CreateMessagePromoService : ICreateMessagePromoService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    public CreateMessagePromoService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }

    public async Task<HttpBackendApiResult<MessagePromoCreationResponse>> CreateMessagePromo(MessagePromoCreationRequest request)
    {
        try
        {
            // The request goes out exactly as the caller built it, with no checks or changes here.
            var response = await _httpApiClient.DoPostAsync<MessagePromoCreationResponse>(ApiEndpoints.Demat.CreationMessagePromotionnel, request);

            return response;
        }
        catch (Exception)
        {
            // Any failure reaches the caller unchanged and is not logged, unlike the search
            // services.
            throw;
        }
    }
}

/*
 * Sends a promotional message modification request to the Demat service as a POST through the
 * shared api_client HttpClient. It returns the backend result wrapper and rethrows any failure
 * unchanged.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Cirrus.Core;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Services.Demat;

namespace Cirrus.Infrastructure.Services.Demat
{
    public class UpdateMessagePromoService : IUpdateMessagePromoService
    {
        private readonly HttpClient _httpApiClient; 

        public UpdateMessagePromoService(IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }
        public async Task<HttpBackendApiResult<MessagePromoModificationResponse>> UpdateMessagePromo(MessagePromoModificationRequest request)
        {
            try
            {
                // A root-relative path, since every Demat constant starts with a slash.
                var uri = ApiEndpoints.Demat.ModificationMessagePromotionnel;
                return await _httpApiClient.DoPostAsync<MessagePromoModificationResponse>(uri, request);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}

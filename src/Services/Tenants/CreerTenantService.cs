/*
 * Creates a base tenant by posting the caller's creation model to a fixed tenants endpoint through
 * the "api_client" HttpClient, and returns the result envelope.
 */
using AutoMapper;
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tenants;
public class CreerTenantService : ICreerTenantService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;
    private readonly IMapper _mapper;
    public CreerTenantService(System.Net.Http.IHttpClientFactory httpFactory, IMapper mapper)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
        _mapper = mapper;
    }

    public async Task<HttpBackendApiResult<TenantCreationResponse>> CreerTenant(TenantCreationRequest model)
    {
        try
        {
            const string uriStr = ApiEndpoints.Tenants.CreationBaseTenant;

            // Unlike the tenant PUT services, no organisation id is passed besides the body.
            var response = await _httpApiClient.DoPostAsync<TenantCreationResponse>(uriStr, model);

            return response;
        }
        catch (Exception ex)
        {
            // Errors are printed to the console and rethrown unchanged.
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

/*
 * Reads one tenant with a GET through the "api_client" HttpClient, addressing it by organisation
 * and tenant ids in the path.
 */
using AutoMapper;
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tenants;
public class GetTenantService : IGetTenantService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    private readonly IMapper _mapper;
    public GetTenantService(System.Net.Http.IHttpClientFactory httpFactory, IMapper mapper)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
        _mapper = mapper;
    }

    public async Task<HttpBackendApiResult<TenantLireResponse>> GetTenant(Guid organisationId, Guid tenantId)
    {
        try
        {
            // The path ends in ".../{organisationId}/{tenantId}". Unlike GetOrganisation, empty
            // ids are not refused here.
            var uriStr = $"{ApiEndpoints.Tenants.GetTenant}/{organisationId}/{tenantId}";

            var response = await _httpApiClient.DoGetAsync<TenantLireResponse>(uriStr);

            return response;
        }
        catch (Exception ex)
        {
            // The error message is logged to the console before the exception is rethrown.
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

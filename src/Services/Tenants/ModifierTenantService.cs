/*
 * Sends tenant changes as PUT requests through the "api_client" HttpClient to one of two fixed
 * endpoints: the full tenant modification or the base-tenant modification. Both take the same
 * request model, pass its OrganisationId as an extra argument, and log then rethrow errors.
 */
using AutoMapper;
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tenants;
public class ModifierTenantService : IModifierTenantService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;
    private readonly IMapper _mapper;
    public ModifierTenantService(System.Net.Http.IHttpClientFactory httpFactory, IMapper mapper)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
        _mapper = mapper;
    }

    public async Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenant(TenantModificationRequest model)
    {
        try
        {
            const string uriStr = ApiEndpoints.Tenants.ModificationTenant;

            // The model is sent unchanged, and its OrganisationId is also handed over as the third
            // argument.
            var response = await _httpApiClient.DoPutAsync<TenantModificationResponse>(uriStr, model, model.OrganisationId);

            return response;
        }
        catch (Exception ex)
        {
            DebugHelpers.W(ex.Message);
            throw;
        }
    }

    public async Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenantBase(TenantModificationRequest model)
    {
        try
        {
            // Only the endpoint differs from ModifierTenant; the body and organisation id are
            // passed the same way.
            const string uriStr = ApiEndpoints.Tenants.ModificationBaseTenant;

            var response = await _httpApiClient.DoPutAsync<TenantModificationResponse>(uriStr, model, model.OrganisationId);

            return response;
        }
        catch (Exception ex)
        {
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

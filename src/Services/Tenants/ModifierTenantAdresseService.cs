/*
 * Modifies a tenant address by sending the caller's request as a PUT to a fixed tenants endpoint
 * through the "api_client" HttpClient, and returns the backend result envelope.
 */
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;
using Cirrus.Core;
using AutoMapper;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Infrastructure.Services.Tenants;
public class ModifierTenantAdresseService : IModifierTenantAdresseService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;
    private readonly IMapper _mapper;
    public ModifierTenantAdresseService(System.Net.Http.IHttpClientFactory httpFactory, IMapper mapper)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
        _mapper = mapper;
    }

    public async Task<HttpBackendApiResult<TenantModificationAdresseResponse>> ModifierTenantAdresse(TenantModificationAdresseRequest req)
    {
        try
        {
            const string uriStr = ApiEndpoints.Tenants.ModificationTenantAdresse;

            // req.OrganisationId travels as a separate third argument, besides the request body
            // itself.
            var response = await _httpApiClient.DoPutAsync<TenantModificationAdresseResponse>(uriStr, req, req.OrganisationId);

            return response;
        }
        catch (Exception ex)
        {
            // Logs the failure's message to the console, then rethrows it for the caller.
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

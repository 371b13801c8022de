/*
 * Adds an address to a tenant by sending the caller's request as a PUT to a fixed tenants endpoint
 * with the "api_client" HttpClient, and returns the backend result envelope.
 */
using AutoMapper;
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.Tenants;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Tenants;
public class AjouterTenantAdresseService : IAjouterTenantAdresseService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;
    private readonly IMapper _mapper;
    public AjouterTenantAdresseService(System.Net.Http.IHttpClientFactory httpFactory, IMapper mapper)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
        _mapper = mapper;
    }

    public async Task<HttpBackendApiResult<TenantCreationAdresseResponse>> AjouterTenantAdresse(TenantCreationAdresseRequest req)
    {
        try
        {
            const string uriStr = ApiEndpoints.Tenants.AjoutTenantAdresse;

            // The request's OrganisationId is passed as a separate third argument alongside the
            // body.
            var response = await _httpApiClient.DoPutAsync<TenantCreationAdresseResponse>(uriStr, req, req.OrganisationId);

            return response;
        }
        catch (Exception ex)
        {
            // Logs the error text to the console, then rethrows it to the caller.
            DebugHelpers.W(ex.Message);
            throw;
        }
    }
}

/*
 * Updates organisations through the "api_client" HttpClient in two ways: by posting a caller-built
 * modification request, or by building an owner-change request from two ids. Both post to fixed
 * organisation endpoints and return the backend result envelope, and errors propagate to the
 * caller without logging.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.Organisations;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.Organisations;
public class UpdateOrganisationService : IUpdateOrganisationService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    public UpdateOrganisationService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }
    public async Task<HttpBackendApiResult<OrganisationModificationResponse>> UpdateOrganisation(OrganisationModificationRequest request)
    {
        try
        {
            // The modification request is forwarded untouched, so any checks on its content are
            // left to the backend.
            var response = await _httpApiClient.DoPostAsync<OrganisationModificationResponse>(ApiEndpoints.Organisations.ModificationOrganisation, request);
            
            return response;
        }
        catch (Exception)
        {
            throw;
        }
    }

    public async Task<HttpBackendApiResult<OrganisationChangementProprietaireResponse>> UpdateProprietaireOrganisation(Guid organisationId, Guid proprietaireId)
    {
        try
        {
            // If either id is Guid.Empty, the call stops before a request is built. For example, a
            // valid organisation id with an empty owner id still throws.
            if (organisationId == Guid.Empty || proprietaireId == Guid.Empty)
            {
                throw new Exception();
            }
            var request = new OrganisationChangementProprietaireRequest { EntityId = organisationId, ProprietaireId = proprietaireId };
            var response = await _httpApiClient.DoPostAsync<OrganisationChangementProprietaireResponse>(ApiEndpoints.Organisations.ChgtProprietaireOrganisation, request);

            return response;
        }
        catch (Exception)
        {
            throw;
        }
    }
}

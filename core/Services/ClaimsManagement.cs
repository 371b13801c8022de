/*
 * Claims management contract over the backends that ClaimApiService lists. Calls about one backend
 * answer the envelope. GetAllApiDefinitions and GetAllUserClaims answer bare aggregates holding a
 * list of per-backend entries, with no success or message. Adding and removing send tenant, user
 * and claim in one ClaimActionRequestModel, with the organisation id passed apart.
 */
using System;
using System.Threading.Tasks;
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Models.ClaimsManagement.Responses;

namespace Cirrus.Core.Services.ClaimsManagement;

/// <summary>
/// The backends whose claims can be managed.
/// </summary>
public enum ClaimApiService
{
    OblefenApi,
    TenantsApi,
    DematApi,
    StaticFilessApi
}

public interface IClaimsManagementService
{
    Task<UserClaimsDefinitionResponseAggregate> GetAllUserClaims(Guid organisationId, Guid tenantId, Guid userId);
    Task<ApiClaimsDefinitionResponseAggregate> GetAllApiDefinitions();
    Task<HttpBackendApiResult<ApiClaimsDefinitionResponse>> GetApiDefinition(ClaimApiService service);
    Task<HttpBackendApiResult<UserClaimResponse>> GetUserClaims(ClaimApiService service, Guid organisationId, Guid tenantId, Guid userId);
    Task<HttpBackendApiResult<ClaimActionResponseModel>> AddClaimToUser(ClaimApiService service, Guid organisationId, ClaimActionRequestModel request);
    Task<HttpBackendApiResult<ClaimActionResponseModel>> RemoveClaimToUser(ClaimApiService service, Guid organisationId, ClaimActionRequestModel request);
}

/*
 * Calls the claim management endpoints of several backend services through one named HttpClient
 * created in the constructor. The per-service methods take a ClaimApiService, combine it with a
 * ClaimOperation in ResolveServiceBaseUri to get a route, then GET or POST through the DoGetAsync
 * and DoPostAsync helpers, which return HttpBackendApiResult wrappers. The two GetAll methods
 * instead use fixed /claims paths and the aggregate GET helper. Each method rethrows any exception
 * unchanged, so failures reach the caller as raised.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Cirrus.Core;
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Models.ClaimsManagement.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Infrastructure.Services.ClaimsManagements
{
    public class ClaimsManagementService : IClaimsManagementService 
    {
        /// <summary>
        /// The "api_client" instance from the factory, held for the service's lifetime and used by
        /// every call.
        /// </summary>
        private readonly HttpClient _httpApiClient;

        /// <summary>
        /// Maps a service and operation to a full route constant through nested switch expressions;
        /// the result is the whole path, not a base to extend. For example, (TenantsApi,
        /// GetUserClaims) gives api/tenantsclaimmanagement/get_claims. Any value outside the listed
        /// cases, such as an integer cast to either enum, throws ArgumentOutOfRangeException.
        /// </summary>
        private static string ResolveServiceBaseUri(ClaimApiService service, ClaimOperation operation)
        {
            var serviceUri =  service switch
            {
                ClaimApiService.OblefenApi => operation switch
                {
                    ClaimOperation.AddClaimToUser => ApiEndpoints.ClaimManagementArticle.AddClaimToUser,
                    ClaimOperation.RemoveClaimToUser => ApiEndpoints.ClaimManagementArticle.RemoveClaimToUser,
                    ClaimOperation.GetUserClaims => ApiEndpoints.ClaimManagementArticle.GetUserClaims,
                    ClaimOperation.GetApiDefinition => ApiEndpoints.ClaimManagementArticle.GetApiClaimDefinition,
                    _ => throw new ArgumentOutOfRangeException()
                },
                ClaimApiService.TenantsApi => operation switch
                {
                    ClaimOperation.AddClaimToUser => ApiEndpoints.ClaimManagementTenants.AddClaimToUser,
                    ClaimOperation.RemoveClaimToUser => ApiEndpoints.ClaimManagementTenants.RemoveClaimToUser,
                    ClaimOperation.GetUserClaims => ApiEndpoints.ClaimManagementTenants.GetUserClaims,
                    ClaimOperation.GetApiDefinition => ApiEndpoints.ClaimManagementTenants.GetApiClaimDefinition,
                     _ => throw new ArgumentOutOfRangeException()
               },
                ClaimApiService.DematApi => operation switch
                {
                    ClaimOperation.AddClaimToUser => ApiEndpoints.ClaimManagementDematerialisation.AddClaimToUser,
                    ClaimOperation.RemoveClaimToUser => ApiEndpoints.ClaimManagementDematerialisation.RemoveClaimToUser,
                    ClaimOperation.GetUserClaims => ApiEndpoints.ClaimManagementDematerialisation.GetUserClaims,
                    ClaimOperation.GetApiDefinition => ApiEndpoints.ClaimManagementDematerialisation.GetApiClaimDefinition,
                    _ => throw new ArgumentOutOfRangeException()
                },
                ClaimApiService.StaticFilessApi => operation switch
                {
                    ClaimOperation.AddClaimToUser => ApiEndpoints.ClaimManagementStaticFiles.AddClaimToUser,
                    ClaimOperation.RemoveClaimToUser => ApiEndpoints.ClaimManagementStaticFiles.RemoveClaimToUser,
                    ClaimOperation.GetUserClaims => ApiEndpoints.ClaimManagementStaticFiles.GetUserClaims,
                    ClaimOperation.GetApiDefinition => ApiEndpoints.ClaimManagementStaticFiles.GetApiClaimDefinition,
                    _ => throw new ArgumentOutOfRangeException()
                },
                _ => throw new ArgumentOutOfRangeException()
            };

            return serviceUri;
        }
        /// <summary>
        /// Builds a root-relative path with tenantId and userId as segments and returns the
        /// aggregate type directly, not an HttpBackendApiResult.
        /// </summary>
        public async Task<UserClaimsDefinitionResponseAggregate> GetAllUserClaims(Guid organisationId, Guid tenantId, Guid userId)
        {
            try
            {
                var uri = $"/claims/get_claims/{tenantId}/{userId}";
                return await _httpApiClient.DoGetAsyncAggregate<UserClaimsDefinitionResponseAggregate>(uri);
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; this catch adds no other
                // handling.
                throw;
            }
        }

        public async Task<ApiClaimsDefinitionResponseAggregate> GetAllApiDefinitions()
        {
            try
            {
                // A fixed path not taken from ApiEndpoints, so the result does not vary by
                // service.
                var uri = "/claims/get_apibackend_claims_definition";
                return await _httpApiClient.DoGetAsyncAggregate<ApiClaimsDefinitionResponseAggregate>(uri);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<HttpBackendApiResult<ApiClaimsDefinitionResponse>> GetApiDefinition(ClaimApiService service)
        {
            try
            {
                // Resolution runs before any request, so an unknown service throws before an HTTP
                // call is made.
                var serviceBaseUri = ResolveServiceBaseUri(service, ClaimOperation.GetApiDefinition);
                return await _httpApiClient.DoGetAsync<ApiClaimsDefinitionResponse>(serviceBaseUri);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<HttpBackendApiResult<UserClaimResponse>> GetUserClaims(
            ClaimApiService service, 
            Guid organisationId, 
            Guid tenantId,
            Guid userId)
        {
            try
            {
                var serviceBaseUri = ResolveServiceBaseUri(service, ClaimOperation.GetUserClaims);
                // For example, DematApi with tenant T and user U gives
                // api/dematclaimmanagement/get_claims/T/U.
                var uri = $"{serviceBaseUri}/{tenantId}/{userId}";
                return await _httpApiClient.DoGetAsync<UserClaimResponse>(uri);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<HttpBackendApiResult<ClaimActionResponseModel>> AddClaimToUser(
            ClaimApiService service, 
            Guid organisationId,
            ClaimActionRequestModel request)
        {
            try
            {
                // The POST route is the same for every request; only the body sent with it varies.
                var serviceBaseUri = ResolveServiceBaseUri(service, ClaimOperation.AddClaimToUser);
                return await _httpApiClient.DoPostAsync<ClaimActionResponseModel>(serviceBaseUri, request);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public async Task<HttpBackendApiResult<ClaimActionResponseModel>> RemoveClaimToUser(
            ClaimApiService service,
            Guid organisationId, 
            ClaimActionRequestModel request)
        {
            try
            {
                var serviceBaseUri = ResolveServiceBaseUri(service, ClaimOperation.RemoveClaimToUser);
                // Same shape as AddClaimToUser and differs only in the resolved route.
                return await _httpApiClient.DoPostAsync<ClaimActionResponseModel>(serviceBaseUri, request);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes the client registered under the name "api_client"; its base address and handlers
        /// come from that name's registration.
        /// </summary>
        public ClaimsManagementService(IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }
    }
}

/*
 * Contracts for tenants and their addresses, one small interface per use, each answering the
 * backend envelope. GetTenant needs the organisation id as well as the tenant id. Both
 * IModifierTenantService methods take the same TenantModificationRequest. ISearchUsersService is
 * declared here although its request and response are user models.
 */
using System;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

namespace Cirrus.Core.Services.Tenants;

public interface IAjouterTenantAdresseService
{
    /// <summary>
    /// The request names both OrganisationId and TenantId; the answer carries only the new address,
    /// not the whole tenant.
    /// </summary>
    Task<HttpBackendApiResult<TenantCreationAdresseResponse>> AjouterTenantAdresse(TenantCreationAdresseRequest req);
}

public interface ICreerTenantService
{
    Task<HttpBackendApiResult<TenantCreationResponse>> CreerTenant(TenantCreationRequest model);
}

public interface IGetTenantService
{
    Task<HttpBackendApiResult<TenantLireResponse>> GetTenant(Guid organisationId, Guid tenantId);
}

public interface IModifierTenantAdresseService
{
    Task<HttpBackendApiResult<TenantModificationAdresseResponse>> ModifierTenantAdresse(TenantModificationAdresseRequest req);
}

public interface IModifierTenantService
{
    Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenant(TenantModificationRequest model);
    Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenantBase(TenantModificationRequest model);
}

public interface ISearchTenantService
{
    Task<HttpBackendApiResult<SearchTenantsPaginesResponse>> SearchTenant(SearchTenantsPaginesRequest request);
}

public interface ISearchUsersService
{
    Task<HttpBackendApiResult<SearchUsersPaginesResponse>> SearchUsers(SearchUsersPaginesRequest request);
}

/*
 * Contracts for users: create, update, and one interface for user context and tenant access.
 * GetUserContext takes no argument and answers a bare UtilisateurViewModel, while
 * GetUserContextWithEnvelope wraps the same shape in the envelope. Granting and revoking take
 * user, organisation and tenant ids and answer a UtilisateurViewModel in the envelope.
 */
using System;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;

namespace Cirrus.Core.Services.Utilisateurs;

public interface ICreateUserService
{
    Task<HttpBackendApiResult<CreerUtilisateurResponse>> CreateUser(CreerUtilisateurRequest request);
}

public interface IUpdateUserService
{
    Task<HttpBackendApiResult<ModifierUtilisateurResponse>> UpdateUser(ModifierUtilisateurRequest request);
}

public interface IGetUserContextService
{
    Task<UtilisateurViewModel> GetUserContext();
    Task<HttpBackendApiResult<UtilisateurViewModel>> GetUserContextWithEnvelope();
    Task<HttpBackendApiResult<UtilisateurViewModel>> GrantAccessToTenant(Guid userId, Guid organisationId, Guid tenantId);
    Task<HttpBackendApiResult<UtilisateurViewModel>> RevokeAccessToTenant(Guid userId, Guid organisationId, Guid tenantId);
    Task<HttpBackendApiResult<UtilisateurViewModel>> LoadUserProfileWithEnvelope(Guid userId);
}

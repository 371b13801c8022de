/*
 * Names the four claim actions that ResolveServiceBaseUri maps to per-service routes.
 */
namespace Cirrus.Infrastructure.Services.ClaimsManagements
{
    internal enum ClaimOperation
    {
        GetApiDefinition,
        GetUserClaims,
        AddClaimToUser,
        RemoveClaimToUser
    }
}

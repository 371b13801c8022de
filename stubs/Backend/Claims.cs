// Stand-in backend: each backend's claims management service, one per entry of "Claims" in
// appsettings.json (its claim definitions), and the gateway's two /claims aggregate routes,
// which answer bare JSON. Granted claims are kept in memory per backend, tenant and user.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Models.ClaimsManagement.Responses;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using static Cirrus.Stubs.Backend.StandInBackend;

namespace Cirrus.Stubs.Backend;

public static class Claims
{
    public static void MapClaims(this WebApplication app)
    {
        var definitions = app.Configuration.GetSection("Claims").Get<Dictionary<string, List<string>>>();
        var granted = new ConcurrentDictionary<(string, Guid, Guid), List<string>>();

        UserClaimResponse UserClaims(string api, Guid tenantId, Guid userId)
            => new() { Api = api, TenantId = tenantId, UserId = userId, Claims = granted.GetOrAdd((api, tenantId, userId), _ => new()) };

        foreach (var (api, claims) in definitions)
        {
            var c = app.MapGroup($"api/{api}claimmanagement");
            c.MapGet("claimsmanagement/get_apibackend_claims_definition", () => Ok(new ApiClaimsDefinitionResponse { Api = api, Claims = claims }));
            c.MapGet("get_claims/{tenantId:guid}/{userId:guid}", (Guid tenantId, Guid userId) => Ok(UserClaims(api, tenantId, userId)));
            c.MapPost("add_claim_to_user", (ClaimActionRequestModel r) =>
            {
                var user = UserClaims(api, r.TenantId, r.UserId);
                user.Claims.Remove(r.Claim);
                user.Claims.Add(r.Claim);
                return Ok(user);
            });
            c.MapPost("remove_claim_to_user", (ClaimActionRequestModel r) =>
            {
                var user = UserClaims(api, r.TenantId, r.UserId);
                user.Claims.Remove(r.Claim);
                return Ok(user);
            });
        }

        app.MapGet("claims/get_apibackend_claims_definition", () => new ApiClaimsDefinitionResponseAggregate
        {
            Apis = definitions.Select(d => new ApiClaimsDefinitionResponse { Api = d.Key, Claims = d.Value }).ToList()
        });
        app.MapGet("claims/get_claims/{tenantId:guid}/{userId:guid}", (Guid tenantId, Guid userId) => new UserClaimsDefinitionResponseAggregate
        {
            Apis = definitions.Keys.Select(api => UserClaims(api, tenantId, userId)).ToList()
        });
    }
}

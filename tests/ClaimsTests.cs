/*
 * Checks the claims service against the four backends named in Apis. It compares each backend's
 * claim definitions with the "Claims:{api}" lists in the backend's configuration. It also checks
 * that a claim granted on one backend shows only there until it is removed, and that an enum value
 * outside the four is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Services.ClaimsManagement;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Cirrus.Tests;

[Collection("backend")]
public class ClaimsTests(BackendFixture backend)
{
    /// <summary>
    /// Each enum member maps to the name used both as the configuration key suffix and as the Api
    /// field of the aggregate results.
    /// </summary>
    private static readonly Dictionary<ClaimApiService, string> Apis = new()
    {
        [ClaimApiService.OblefenApi] = "articles",
        [ClaimApiService.TenantsApi] = "tenants",
        [ClaimApiService.DematApi] = "demat",
        [ClaimApiService.StaticFilessApi] = "staticfiles",
    };

    private IClaimsManagementService Claims => backend.Get<IClaimsManagementService>();

    [Fact]
    public async Task Each_backend_has_its_configured_definitions_and_the_aggregate_holds_all()
    {
        var all = await Claims.GetAllApiDefinitions();

        // The aggregate must hold exactly one entry per mapped backend, no more.
        Assert.Equal(Apis.Count, all.Apis.Count);
        foreach (var (service, api) in Apis)
        {
            var configured = backend.Settings.GetSection($"Claims:{api}").Get<List<string>>();
            Assert.Equal(configured, (await Claims.GetApiDefinition(service)).data.Claims);
            // Single fails if two aggregate entries share a name, so this also checks that the
            // names are unique.
            Assert.Equal(configured, all.Apis.Single(a => a.Api == api).Claims);
        }
    }

    [Fact]
    public async Task Granted_claim_reads_back_on_its_backend_only_until_revoked()
    {
        // Random ids keep this grant apart from any other test's grants in the shared backend.
        var organisationId = Guid.NewGuid();
        var request = new ClaimActionRequestModel { TenantId = Guid.NewGuid(), UserId = Guid.NewGuid(), Claim = "demat.lire" };

        var granted = await Claims.AddClaimToUser(ClaimApiService.DematApi, organisationId, request);

        Assert.True(granted.success);
        Assert.Equal(new[] { "demat.lire" }, (await Claims.GetUserClaims(ClaimApiService.DematApi, organisationId, request.TenantId, request.UserId)).data.Claims);
        // The same user, tenant and organisation on another backend must show no claims at all.
        Assert.Empty((await Claims.GetUserClaims(ClaimApiService.TenantsApi, organisationId, request.TenantId, request.UserId)).data.Claims);
        var all = await Claims.GetAllUserClaims(organisationId, request.TenantId, request.UserId);
        // Exactly one backend in the aggregate may hold the claim, and it must be "demat".
        Assert.Equal(new[] { "demat" }, all.Apis.Where(a => a.Claims.Contains("demat.lire")).Select(a => a.Api));

        var revoked = await Claims.RemoveClaimToUser(ClaimApiService.DematApi, organisationId, request);

        // The removal answer already carries the user's remaining claims, which must be empty.
        Assert.Empty(revoked.data.Claims);
        Assert.Empty((await Claims.GetUserClaims(ClaimApiService.DematApi, organisationId, request.TenantId, request.UserId)).data.Claims);
    }

    [Fact]
    public async Task Backend_outside_the_four_is_refused_before_any_request()
    {
        // 42 is outside the four members mapped in Apis; the call must throw instead of returning
        // a failed result.
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => Claims.GetApiDefinition((ClaimApiService)42));
    }
}

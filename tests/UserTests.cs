/*
 * Checks user create, update, profile load, search, the signed-in user's context and tenant access
 * grants through the library services. Users and tenants are created per test, and search filters
 * on a random tag because the backend's data is shared. The context is compared with the
 * SignedInUser section of the backend's configuration.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Services.Tenants;
using Cirrus.Core.Services.Utilisateurs;
using Xunit;

namespace Cirrus.Tests;

[Collection("backend")]
public class UserTests(BackendFixture backend)
{
    private IGetUserContextService Context => backend.Get<IGetUserContextService>();

    /// <summary>
    /// Every user gets the same email; tests tell users apart by id or by a tagged name.
    /// </summary>
    private async Task<Guid> CreateUser(string nom)
        => (await backend.Get<ICreateUserService>().CreateUser(new CreerUtilisateurRequest { Nom = nom, Email = "x@cirrus.test" })).data.EntityId;

    [Fact]
    public async Task Created_then_updated_user_loads_its_profile_and_unknown_user_is_refused()
    {
        var id = await CreateUser("Durand");

        var updated = await backend.Get<IUpdateUserService>().UpdateUser(new ModifierUtilisateurRequest { EntityId = id, Nom = "Durand-Leroy", Email = "dl@cirrus.test" });

        Assert.True(updated.success);
        var profile = await Context.LoadUserProfileWithEnvelope(id);
        Assert.Equal(("Durand-Leroy", "dl@cirrus.test"), (profile.data.Nom, profile.data.Email));
        // An unknown id gives a failed envelope rather than an exception.
        Assert.False((await Context.LoadUserProfileWithEnvelope(Guid.NewGuid())).success);
    }

    [Fact]
    public async Task Search_comes_back_by_name_ascending_whatever_sort_the_caller_set()
    {
        var tag = Guid.NewGuid().ToString("N");
        foreach (var nom in new[] { "Mu", "Zeta", "Alpha" })
        {
            // Created out of name order so that only a sort by name yields Alpha, Mu, Zeta.
            await CreateUser($"{nom} {tag}");
        }

        var found = await backend.Get<ISearchUsersService>().SearchUsers(
            new SearchUsersPaginesRequest { Filter = tag, SortColumn = "EntityId", SortDescending = true });

        Assert.Equal(new[] { $"Alpha {tag}", $"Mu {tag}", $"Zeta {tag}" }, found.data.Items.Select(u => u.Nom));
    }

    [Fact]
    public async Task User_context_is_the_signed_in_user_with_and_without_envelope()
    {
        var payload = await Context.GetUserContext();
        var envelope = await Context.GetUserContextWithEnvelope();

        // The plain call returns the user directly, while the envelope call wraps the same user
        // with a success flag.
        Assert.Equal(backend.Settings["SignedInUser:Email"], payload.Email);
        Assert.True(envelope.success);
        Assert.Equal(payload.EntityId, envelope.data.EntityId);
    }

    [Fact]
    public async Task Granted_tenant_access_shows_then_revoked_access_is_gone()
    {
        var userId = await CreateUser("Petit");
        var (organisationId, tenantId) = await backend.CreateTenant("Agence");

        // The user and tenant are both new, so after the grant the access list must hold exactly
        // this tenant.
        var granted = await Context.GrantAccessToTenant(userId, organisationId, tenantId);
        // Run after the grant, this must leave the list empty; granted keeps the earlier answer,
        // so both states are checked.
        var revoked = await Context.RevokeAccessToTenant(userId, organisationId, tenantId);

        Assert.Equal(new[] { tenantId }, granted.data.AccesTenants);
        Assert.True(revoked.success);
        Assert.Empty(revoked.data.AccesTenants);
    }
}

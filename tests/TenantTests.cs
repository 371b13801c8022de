/*
 * Checks tenant reads, updates, addresses and search through the library services. Each tenant is
 * made with the fixture's CreateTenant, which creates a fresh organisation first, so each read is
 * checked against a known organisation and tenant pair. Search filters on a random tag to leave
 * out other tests' tenants in the shared backend.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Services.Tenants;
using Xunit;

namespace Cirrus.Tests;

[Collection("backend")]
public class TenantTests(BackendFixture backend)
{
    private IGetTenantService Reader => backend.Get<IGetTenantService>();

    [Fact]
    public async Task Created_tenant_reads_back_by_organisation_and_tenant()
    {
        var (organisationId, tenantId) = await backend.CreateTenant("Magasin Centre");

        var read = await Reader.GetTenant(organisationId, tenantId);

        Assert.True(read.success);
        Assert.Equal("Magasin Centre", read.data.Nom);
        // The tenant read back must belong to the organisation it was created under.
        Assert.Equal(organisationId, read.data.OrganisationId);
    }

    [Fact]
    public async Task Base_modify_applies_only_creation_fields_and_full_modify_applies_all()
    {
        var (organisationId, tenantId) = await backend.CreateTenant("Boutique");
        var modifier = backend.Get<IModifierTenantService>();

        // The full modify sets both Nom and Siret, so Siret becomes "11111".
        await modifier.ModifierTenant(new TenantModificationRequest { OrganisationId = organisationId, EntityId = tenantId, Nom = "Boutique Sud", Siret = "11111" });
        // The base modify also sends Siret "22222"; only Nom may change, so Siret must stay
        // "11111" from the full modify.
        var based = await modifier.ModifierTenantBase(new TenantModificationRequest { OrganisationId = organisationId, EntityId = tenantId, Nom = "Boutique Est", Siret = "22222" });

        Assert.True(based.success);
        var read = (await Reader.GetTenant(organisationId, tenantId)).data;
        Assert.Equal("Boutique Est", read.Nom);
        Assert.Equal("11111", read.Siret);
    }

    [Fact]
    public async Task Added_address_can_be_modified()
    {
        var (organisationId, tenantId) = await backend.CreateTenant("Entrepot");
        // The address id comes from the add response and is needed to target the modify below.
        var added = await backend.Get<IAjouterTenantAdresseService>().AjouterTenantAdresse(
            new TenantCreationAdresseRequest { OrganisationId = organisationId, TenantId = tenantId, Rue = "1 rue Haute", Ville = "Lyon" });

        var modified = await backend.Get<IModifierTenantAdresseService>().ModifierTenantAdresse(
            new TenantModificationAdresseRequest { OrganisationId = organisationId, TenantId = tenantId, EntityId = added.data.EntityId, Rue = "2 rue Basse", Ville = "Nantes" });

        Assert.True(modified.success);
        // The tenant is new, so it must hold exactly one address, and the modify must change it in
        // place rather than add a second one.
        var adresse = Assert.Single((await Reader.GetTenant(organisationId, tenantId)).data.Adresses);
        Assert.Equal((added.data.EntityId, "2 rue Basse", "Nantes"), (adresse.EntityId, adresse.Rue, adresse.Ville));
    }

    [Fact]
    public async Task Search_comes_back_by_name_ascending_whatever_sort_the_caller_set()
    {
        var tag = Guid.NewGuid().ToString("N");
        // Created out of name order so the expected Alpha, Mu, Zeta order can come only from
        // sorting by name.
        foreach (var nom in new[] { "Mu", "Zeta", "Alpha" })
        {
            await backend.CreateTenant($"{nom} {tag}");
        }

        var found = await backend.Get<ISearchTenantService>().SearchTenant(
            new SearchTenantsPaginesRequest { Filter = tag, SortColumn = "EntityId", SortDescending = true });

        Assert.Equal(new[] { $"Alpha {tag}", $"Mu {tag}", $"Zeta {tag}" }, found.data.Items.Select(t => t.Nom));
    }
}

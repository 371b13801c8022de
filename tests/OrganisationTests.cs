/*
 * Checks organisation create, read, update and search through the library services. Each test
 * creates its own organisations; search filters on a random tag because the backend's data is
 * shared. Empty ids must make the services throw, while unknown ids give a failed result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Services.Organisations;
using Xunit;

namespace Cirrus.Tests;

[Collection("backend")]
public class OrganisationTests(BackendFixture backend)
{
    private IGetOrganisationService Reader => backend.Get<IGetOrganisationService>();
    private IUpdateOrganisationService Updater => backend.Get<IUpdateOrganisationService>();

    [Fact]
    public async Task Created_organisation_reads_back_by_id()
    {
        // Created through the fixture, which sets a random owner.
        var id = await backend.CreateOrganisation("Atelier Nord");

        var read = await Reader.GetOrganisation(id);

        Assert.True(read.success);
        Assert.Equal("Atelier Nord", read.data.Nom);
    }

    [Fact]
    public async Task Unknown_organisation_answers_failure_and_empty_id_is_refused_before_any_request()
    {
        // An unknown but non-empty id reaches the backend and comes back as a failure with a
        // message, not an exception.
        var unknown = await Reader.GetOrganisation(Guid.NewGuid());

        Assert.False(unknown.success);
        Assert.NotEmpty(unknown.message);
        // ThrowsAsync needs the exact Exception type, so a derived exception such as
        // ArgumentException would fail this assert.
        await Assert.ThrowsAsync<Exception>(() => Reader.GetOrganisation(Guid.Empty));
    }

    [Fact]
    public async Task Update_shows_in_the_next_read()
    {
        var id = await backend.CreateOrganisation("Ancien nom");

        var updated = await Updater.UpdateOrganisation(new OrganisationModificationRequest { EntityId = id, Nom = "Nouveau nom" });

        Assert.True(updated.success);
        Assert.Equal("Nouveau nom", (await Reader.GetOrganisation(id)).data.Nom);
    }

    [Fact]
    public async Task Owner_change_shows_in_the_next_read_and_empty_ids_are_refused()
    {
        var id = await backend.CreateOrganisation("Cabinet");
        var owner = Guid.NewGuid();

        var changed = await Updater.UpdateProprietaireOrganisation(id, owner);

        Assert.True(changed.success);
        Assert.Equal(owner, (await Reader.GetOrganisation(id)).data.ProprietaireId);
        // Both arguments are checked: an empty organisation id and an empty owner id must each
        // throw.
        await Assert.ThrowsAsync<Exception>(() => Updater.UpdateProprietaireOrganisation(Guid.Empty, owner));
        await Assert.ThrowsAsync<Exception>(() => Updater.UpdateProprietaireOrganisation(id, Guid.Empty));
    }

    [Fact]
    public async Task Search_pages_by_name_ascending_whatever_sort_the_caller_set()
    {
        var tag = Guid.NewGuid().ToString("N");
        // Created in the order Mu, Zeta, Alpha, which is neither name order nor reverse name
        // order.
        foreach (var nom in new[] { "Mu", "Zeta", "Alpha" })
        {
            await backend.CreateOrganisation($"{nom} {tag}");
        }

        var found = await backend.Get<ISearchOrganisationService>().SearchOrganisation(
            new SearchOrganisationsPaginesRequest { Filter = tag, SortColumn = "EntityId", SortDescending = true, PageSize = 2 });

        // TotalCount counts all three matches, while PageSize 2 keeps only the first two names:
        // Alpha, then Mu.
        Assert.Equal(3, found.data.TotalCount);
        Assert.Equal(new[] { $"Alpha {tag}", $"Mu {tag}" }, found.data.Items.Select(o => o.Nom));
    }
}

/*
 * Covers promotional messages and the ticket journal through the library services against the
 * shared backend. Message tests mark their texts with a random tag and filter on it, so other
 * tests' data never shows in the results. The journal test relies on the backend already holding
 * tickets, since no test here creates one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Services.Demat;
using Cirrus.Core.Services.Tickets;
using Xunit;

namespace Cirrus.Tests;

[Collection("backend")]
public class DematTests(BackendFixture backend)
{
    /// <summary>
    /// Returns only the new id; callers read the text back through search.
    /// </summary>
    private async Task<Guid> CreateMessage(string texte)
        => (await backend.Get<ICreateMessagePromoService>().CreateMessagePromo(new MessagePromoCreationRequest { Texte = texte })).data.EntityId;

    private ISearchMessagePromoService Searcher => backend.Get<ISearchMessagePromoService>();

    [Fact]
    public async Task Updated_message_is_found_by_search()
    {
        // The "N" format gives 32 hex digits with no dashes, a filter string that matches only
        // this test's messages.
        var tag = Guid.NewGuid().ToString("N");
        var id = await CreateMessage($"Soldes {tag}");

        var updated = await backend.Get<IUpdateMessagePromoService>().UpdateMessagePromo(new MessagePromoModificationRequest { EntityId = id, Texte = $"Promo {tag}" });

        Assert.True(updated.success);
        var found = Assert.Single((await Searcher.SearchMessagePromo(new() { Filter = tag })).data.Items);
        Assert.Equal((id, $"Promo {tag}"), (found.EntityId, found.Texte));
    }

    [Fact]
    public async Task Search_honours_the_callers_sort()
    {
        var tag = Guid.NewGuid().ToString("N");
        // Created out of order (b, c, a) so that only a real descending sort on Texte yields c, b,
        // a.
        foreach (var texte in new[] { "b", "c", "a" })
        {
            await CreateMessage($"{tag} {texte}");
        }

        var found = await Searcher.SearchMessagePromo(new() { Filter = tag, SortColumn = "Texte", SortDescending = true });

        Assert.Equal(new[] { $"{tag} c", $"{tag} b", $"{tag} a" }, found.data.Items.Select(m => m.Texte));
    }

    [Fact]
    public async Task Journal_search_pages_and_a_resent_ticket_shows_where_and_when()
    {
        // With 4 tickets in all and pages of 3, page 2 holds only the 4th, which the asserts below
        // check.
        var page = await backend.Get<ISearchTicketsService>().SearchTickets(new SearchJournalPaginesRequest { PageNumber = 2, PageSize = 3 });
        var ticket = page.data.Items.First();

        // The journal's single item from page 2 is resent to a new address.
        var resent = await backend.Get<IResendTicketService>().ResendTicket(new ResendTicketRequest { EntityId = ticket.EntityId, Email = "compta@client.test" });

        Assert.Equal(4, page.data.TotalCount);
        Assert.Single(page.data.Items);
        Assert.True(resent.success);
        var view = await backend.Get<IVisualisationTicketService>().VisualiserTicket(new VisualiserTicketRequest { EntityId = ticket.EntityId });
        // The view keeps the ticket's original Email and records the resend address separately in
        // RenvoyeA.
        Assert.Equal(("compta@client.test", ticket.Email), (view.data.RenvoyeA, view.data.Email));
        Assert.NotNull(view.data.RenvoyeLe);
    }

    [Fact]
    public async Task Resending_an_unknown_ticket_is_refused()
    {
        // A freshly generated id matches no ticket, so the resend must fail with a message.
        var resent = await backend.Get<IResendTicketService>().ResendTicket(new ResendTicketRequest { EntityId = Guid.NewGuid(), Email = "x@client.test" });

        Assert.False(resent.success);
        Assert.NotEmpty(resent.message);
    }
}

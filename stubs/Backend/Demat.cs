// Stand-in backend: the demat backend's promotional messages, in memory, and its ticket journal,
// read at start from the JSON file that appsettings.json names under "Journal".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Cirrus.Core.Models;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;
using Microsoft.AspNetCore.Builder;
using static Cirrus.Stubs.Backend.StandInBackend;

namespace Cirrus.Stubs.Backend;

public static class Demat
{
    public static void MapDemat(this WebApplication app)
    {
        var messages = new ConcurrentDictionary<Guid, MessagePromoCreationResponse>();
        var p = app.MapGroup("api/demat/parametrages");
        p.MapPost("creer_message_promotionnel", (MessagePromoCreationRequest r) =>
            Add(messages, id => new MessagePromoCreationResponse { EntityId = id, Texte = r.Texte }));
        p.MapPost("modifier_message_promotionnel", (MessagePromoModificationRequest r) =>
            With(messages, r.EntityId, e => { e.Texte = r.Texte; return e; }));
        p.MapPost("search_messages_promotionnels", (SearchPaginesRequest r) => Ok(Page(messages.Values, r, e => e.Texte)));

        var journalFile = Path.Combine(app.Environment.ContentRootPath, app.Configuration["Journal"]);
        var journal = new ConcurrentDictionary<Guid, VisualiserTicketResponse>(JsonSerializer
            .Deserialize<List<VisualiserTicketResponse>>(File.ReadAllText(journalFile), JsonSerializerOptions.Web)
            .ToDictionary(t => t.EntityId));
        var a = app.MapGroup("api/demat/dematadmin");
        a.MapPost("admin_search_journal", (SearchPaginesRequest r) => Ok(Page(journal.Values.OrderBy(t => t.Date), r, e => e.Email)));
        a.MapGet("admin_visualiser_ticket/{id:guid}", (Guid id) => With(journal, id, e => e));
        a.MapPost("admin_resend_journal_ticket", (ResendTicketRequest r) =>
            With(journal, r.EntityId, e => { e.RenvoyeA = r.Email; e.RenvoyeLe = DateTime.UtcNow; return e; }));
    }
}

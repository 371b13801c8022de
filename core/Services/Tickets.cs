/*
 * Contracts for the ticket journal: paged search, reading one ticket and sending it again. The
 * envelope of ResendTicket has a plain object as data, so only its success and message are typed.
 */
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;

namespace Cirrus.Core.Services.Tickets;

public interface ISearchTicketsService
{
    Task<HttpBackendApiResult<SearchJournalPaginesResponse>> SearchTickets(SearchJournalPaginesRequest request);
}

public interface IVisualisationTicketService
{
    Task<HttpBackendApiResult<VisualiserTicketResponse>> VisualiserTicket(VisualiserTicketRequest request);
}

public interface IResendTicketService
{
    Task<HttpBackendApiResult<object>> ResendTicket(ResendTicketRequest request);
}

using System;

namespace Cirrus.Core.Models.ApiTickets.Requests
{
    public class VisualiserTicketRequest
    {
        public Guid EntityId { get; set; }
    }

    /// <summary>
    /// Sends the ticket again, to Email.
    /// </summary>
    public class ResendTicketRequest : VisualiserTicketRequest
    {
        public string Email { get; set; }
    }

    public class SearchJournalPaginesRequest : SearchPaginesRequest { }
}

namespace Cirrus.Core.Models.ApiTickets.Responses
{
    public class VisualiserTicketResponse
    {
        public Guid EntityId { get; set; }
        public DateTime Date { get; set; }
        public decimal Montant { get; set; }
        /// <summary>
        /// The customer's address.
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Where and when the ticket was last sent again.
        /// </summary>
        public string RenvoyeA { get; set; }
        public DateTime? RenvoyeLe { get; set; }
    }

    public class SearchJournalPaginesResponse : SearchPaginesResponse<VisualiserTicketResponse> { }
}

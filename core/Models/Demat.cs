/*
 * Shapes for promotional messages: creation sends only Texte, and modification adds the EntityId
 * of the message to change. Both answers carry EntityId and Texte, and a search answers pages of
 * creation responses.
 */
using System;

namespace Cirrus.Core.Models.ApiDemat.Requests
{
    public class MessagePromoCreationRequest
    {
        public string Texte { get; set; }
    }

    public class MessagePromoModificationRequest : MessagePromoCreationRequest
    {
        public Guid EntityId { get; set; }
    }

    public class SearchMessagesPromosPaginesRequest : SearchPaginesRequest { }
}

namespace Cirrus.Core.Models.ApiDemat.Responses
{
    public class MessagePromoCreationResponse
    {
        public Guid EntityId { get; set; }
        public string Texte { get; set; }
    }

    public class MessagePromoModificationResponse : MessagePromoCreationResponse { }

    public class SearchMessagesPromosPaginesResponse : SearchPaginesResponse<MessagePromoCreationResponse> { }
}

/*
 * Three one-method contracts for promotional messages: create, update and paged search. Each
 * answers the backend envelope, whose success and message tell whether the call was accepted.
 */
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;

namespace Cirrus.Core.Services.Demat;

public interface ICreateMessagePromoService
{
    Task<HttpBackendApiResult<MessagePromoCreationResponse>> CreateMessagePromo(MessagePromoCreationRequest request);
}

public interface IUpdateMessagePromoService
{
    Task<HttpBackendApiResult<MessagePromoModificationResponse>> UpdateMessagePromo(MessagePromoModificationRequest request);
}

public interface ISearchMessagePromoService
{
    Task<HttpBackendApiResult<SearchMessagesPromosPaginesResponse>> SearchMessagePromo(SearchMessagesPromosPaginesRequest request);
}

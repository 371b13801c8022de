using System;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ClaimsManagement.Requests
{
    public class ClaimActionRequestModel
    {
        public Guid TenantId { get; set; }
        public Guid UserId { get; set; }
        public string Claim { get; set; }
    }
}

namespace Cirrus.Core.Models.ClaimsManagement.Responses
{
    /// <summary>
    /// The claims one backend defines; Api names the backend.
    /// </summary>
    public class ApiClaimsDefinitionResponse
    {
        public string Api { get; set; }
        public List<string> Claims { get; set; } = new();
    }

    /// <summary>
    /// A user's claims on one backend, for one tenant.
    /// </summary>
    public class UserClaimResponse : ApiClaimsDefinitionResponse
    {
        public Guid TenantId { get; set; }
        public Guid UserId { get; set; }
    }

    public class ClaimActionResponseModel : UserClaimResponse { }

    public class ApiClaimsDefinitionResponseAggregate
    {
        public List<ApiClaimsDefinitionResponse> Apis { get; set; } = new();
    }

    public class UserClaimsDefinitionResponseAggregate
    {
        public List<UserClaimResponse> Apis { get; set; } = new();
    }
}

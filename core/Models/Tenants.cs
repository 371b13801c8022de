/*
 * Shapes exchanged for tenants and their addresses. A tenant belongs to an organisation through
 * OrganisationId, and its modification request inherits OrganisationId and Nom and adds EntityId
 * and Siret. Address requests name both the organisation and the tenant, and modification adds the
 * address's own EntityId. Tenant calls answer a whole tenant with its Adresses, while address
 * calls answer a single TenantAdresse.
 */
using System;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ApiTenants.Tenants.Requests
{
    public class TenantCreationRequest
    {
        public Guid OrganisationId { get; set; }
        public string Nom { get; set; }
    }

    /// <summary>
    /// ModifierTenant applies every field; ModifierTenantBase only those of TenantCreationRequest.
    /// </summary>
    public class TenantModificationRequest : TenantCreationRequest
    {
        public Guid EntityId { get; set; }
        public string Siret { get; set; }
    }

    public class TenantCreationAdresseRequest
    {
        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }
        public string Rue { get; set; }
        public string Ville { get; set; }
    }

    public class TenantModificationAdresseRequest : TenantCreationAdresseRequest
    {
        public Guid EntityId { get; set; }
    }

    public class SearchTenantsPaginesRequest : SearchPaginesRequest { }
}

namespace Cirrus.Core.Models.ApiTenants.Tenants.Responses
{
    public class TenantAdresse
    {
        public Guid EntityId { get; set; }
        public string Rue { get; set; }
        public string Ville { get; set; }
    }

    public class TenantLireResponse
    {
        public Guid EntityId { get; set; }
        public Guid OrganisationId { get; set; }
        public string Nom { get; set; }
        public string Siret { get; set; }
        /// <summary>
        /// Starts as an empty list, so an answer whose JSON leaves out Adresses still gives an
        /// empty list; only an explicit JSON null makes it null.
        /// </summary>
        public List<TenantAdresse> Adresses { get; set; } = new();
    }

    public class TenantCreationResponse : TenantLireResponse { }

    public class TenantModificationResponse : TenantLireResponse { }

    public class TenantCreationAdresseResponse : TenantAdresse { }

    public class TenantModificationAdresseResponse : TenantAdresse { }

    public class SearchTenantsPaginesResponse : SearchPaginesResponse<TenantLireResponse> { }
}

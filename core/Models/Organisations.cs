/*
 * Shapes exchanged for organisations: creation sends Nom and ProprietaireId, modification sends
 * Nom for one EntityId, and the change of ProprietaireId carries only the two ids. Every answer is
 * or derives from OrganisationLireResponse, search items included, so each holds EntityId, Nom and
 * ProprietaireId.
 */
using System;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Requests
{
    public class OrganisationCreationRequest
    {
        public string Nom { get; set; }
        public Guid ProprietaireId { get; set; }
    }

    public class OrganisationModificationRequest
    {
        /// <summary>
        /// Left unset, this serializes as Guid.Empty; take it from a creation or read answer.
        /// </summary>
        public Guid EntityId { get; set; }
        public string Nom { get; set; }
    }

    public class OrganisationChangementProprietaireRequest
    {
        public Guid EntityId { get; set; }
        public Guid ProprietaireId { get; set; }
    }

    public class SearchOrganisationsPaginesRequest : SearchPaginesRequest { }
}

namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses
{
    public class OrganisationLireResponse
    {
        public Guid EntityId { get; set; }
        public string Nom { get; set; }
        public Guid ProprietaireId { get; set; }
    }

    public class OrganisationCreationResponse : OrganisationLireResponse { }

    public class OrganisationModificationResponse : OrganisationLireResponse { }

    public class OrganisationChangementProprietaireResponse : OrganisationLireResponse { }

    public class SearchOrganisationsPaginesResponse : SearchPaginesResponse<OrganisationLireResponse> { }
}

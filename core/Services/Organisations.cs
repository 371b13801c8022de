/*
 * Contracts for organisations, one interface per use: create, read by id, paged search and
 * updates. Every call answers the backend envelope. IUpdateOrganisationService pairs the Nom
 * change, which takes a request, with the ProprietaireId change, which takes both ids as bare
 * Guids.
 */
using System;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;

namespace Cirrus.Core.Services.Organisations;

public interface ICreateOrganisationService
{
    Task<HttpBackendApiResult<OrganisationCreationResponse>> CreateOrganisation(OrganisationCreationRequest request);
}

public interface IGetOrganisationService
{
    Task<HttpBackendApiResult<OrganisationLireResponse>> GetOrganisation(Guid organisationId);
}

public interface ISearchOrganisationService
{
    Task<HttpBackendApiResult<SearchOrganisationsPaginesResponse>> SearchOrganisation(SearchOrganisationsPaginesRequest request);
}

public interface IUpdateOrganisationService
{
    Task<HttpBackendApiResult<OrganisationModificationResponse>> UpdateOrganisation(OrganisationModificationRequest request);
    Task<HttpBackendApiResult<OrganisationChangementProprietaireResponse>> UpdateProprietaireOrganisation(Guid organisationId, Guid proprietaireId);
}

// Stand-in backend: the tenants backend's organisation, tenant and user routes, in memory.
// Every request is taken as made by the signed-in user of appsettings.json (the sign-in stand-in).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Cirrus.Core;
using Cirrus.Core.Models;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using static Cirrus.Stubs.Backend.StandInBackend;

namespace Cirrus.Stubs.Backend;

public static class Tenants
{
    public static void MapTenants(this WebApplication app)
    {
        var organisations = new ConcurrentDictionary<Guid, OrganisationLireResponse>();
        var tenants = new ConcurrentDictionary<Guid, TenantLireResponse>();
        var users = new ConcurrentDictionary<Guid, UtilisateurViewModel>();
        var signedIn = app.Configuration.GetSection("SignedInUser").Get<UtilisateurViewModel>();
        users[signedIn.EntityId] = signedIn;

        TenantLireResponse Find(Guid organisationId, Guid tenantId)
            => tenants.TryGetValue(tenantId, out var tenant) && tenant.OrganisationId == organisationId ? tenant : null;

        HttpBackendApiResult<object> Unknown(Guid organisationId, Guid tenantId)
            => Fail($"tenant {tenantId} of organisation {organisationId}: unknown id");

        HttpBackendApiResult<object> TenantOf(Guid organisationId, Guid tenantId, Func<TenantLireResponse, object> act)
            => Find(organisationId, tenantId) is { } tenant ? Ok(act(tenant)) : Unknown(organisationId, tenantId);

        HttpBackendApiResult<object> Access(Guid userId, Guid organisationId, Guid tenantId, Action<List<Guid>> change)
            => Find(organisationId, tenantId) == null
                ? Unknown(organisationId, tenantId)
                : With(users, userId, u => { change(u.AccesTenants); return u; });

        var o = app.MapGroup("api/tenants/organisations");
        o.MapPost("creer_organisation", (OrganisationCreationRequest r) =>
            Add(organisations, id => new OrganisationLireResponse { EntityId = id, Nom = r.Nom, ProprietaireId = r.ProprietaireId }));
        o.MapGet("get_organisation/{id:guid}", (Guid id) => With(organisations, id, e => e));
        o.MapPost("search", (SearchPaginesRequest r) => Ok(Page(organisations.Values, r, e => e.Nom)));
        o.MapPost("modifier_organisation", (OrganisationModificationRequest r) =>
            With(organisations, r.EntityId, e => { e.Nom = r.Nom; return e; }));
        o.MapPost("changer_proprietaire_organisation", (OrganisationChangementProprietaireRequest r) =>
            With(organisations, r.EntityId, e => { e.ProprietaireId = r.ProprietaireId; return e; }));

        o.MapPost("creer_base_tenant", (TenantCreationRequest r) => organisations.ContainsKey(r.OrganisationId)
            ? Add(tenants, id => new TenantLireResponse { EntityId = id, OrganisationId = r.OrganisationId, Nom = r.Nom })
            : Fail($"organisation {r.OrganisationId}: unknown id"));
        o.MapGet("get_tenant/{organisationId:guid}/{tenantId:guid}", (Guid organisationId, Guid tenantId) => TenantOf(organisationId, tenantId, t => t));
        o.MapPost("search_tenants", (SearchPaginesRequest r) => Ok(Page(tenants.Values, r, e => e.Nom)));
        o.MapPut("modifier_tenant", (TenantModificationRequest r) =>
            TenantOf(r.OrganisationId, r.EntityId, t => { t.Nom = r.Nom; t.Siret = r.Siret; return t; }));
        o.MapPut("modifier_base_tenant", (TenantModificationRequest r) =>
            TenantOf(r.OrganisationId, r.EntityId, t => { t.Nom = r.Nom; return t; }));
        o.MapPut("ajout_adresse_au_tenant", (TenantCreationAdresseRequest r) => TenantOf(r.OrganisationId, r.TenantId, t =>
        {
            var adresse = new TenantAdresse { EntityId = Guid.NewGuid(), Rue = r.Rue, Ville = r.Ville };
            t.Adresses.Add(adresse);
            return adresse;
        }));
        o.MapPut("modifier_adresse_du_tenant", (TenantModificationAdresseRequest r) =>
        {
            var adresse = Find(r.OrganisationId, r.TenantId)?.Adresses.Find(a => a.EntityId == r.EntityId);
            if (adresse == null)
            {
                return Fail($"adresse {r.EntityId} of tenant {r.TenantId}: unknown id");
            }
            adresse.Rue = r.Rue;
            adresse.Ville = r.Ville;
            return Ok(adresse);
        });

        var u = app.MapGroup("api/tenants/utilisateurs");
        u.MapPost("creer_utilisateur", (CreerUtilisateurRequest r) =>
            Add(users, id => new UtilisateurViewModel { EntityId = id, Nom = r.Nom, Email = r.Email }));
        u.MapPost("modifier_utilisateur", (ModifierUtilisateurRequest r) =>
            With(users, r.EntityId, e => { e.Nom = r.Nom; e.Email = r.Email; return e; }));
        u.MapPost("search_users", (SearchPaginesRequest r) => Ok(Page(users.Values, r, e => e.Nom)));
        u.MapGet("get_user_context", () => With(users, signedIn.EntityId, e => e));
        u.MapGet("load_user_profile/{id:guid}", (Guid id) => With(users, id, e => e));
        u.MapPost("ajoute_acces_tenant/{userId:guid}/{organisationId:guid}/{tenantId:guid}", (Guid userId, Guid organisationId, Guid tenantId) =>
            Access(userId, organisationId, tenantId, acces => { acces.Remove(tenantId); acces.Add(tenantId); }));
        u.MapPost("revoke_acces_tenant/{userId:guid}/{organisationId:guid}/{tenantId:guid}", (Guid userId, Guid organisationId, Guid tenantId) =>
            Access(userId, organisationId, tenantId, acces => acces.Remove(tenantId)));
    }
}

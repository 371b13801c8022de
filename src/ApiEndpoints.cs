/*
 * Holds the route strings that callers pass to the HTTP helpers to reach the backend services,
 * grouped into one nested static class per service area. Each public constant is a complete
 * literal path and is not built from its class's private _baseRoute, so changing _baseRoute alone
 * changes no route. Several groups share a prefix: Articles, CommandesFournisseur, Fournisseurs,
 * Nomenclatures, ParametragesMagasin and TarificationsAchat all start with api/articles. The four
 * ClaimManagement classes use identical member names, which lets ClaimsManagementService pick a
 * route by service and operation in a single switch.
 */
namespace Cirrus.Infrastructure
{
    public static class ApiEndpoints
    {
       
        #region ### Serice Articles ###
        /// <summary>
        /// Article search, create, update and read routes; each repeats the articles segment after
        /// the api/articles prefix, as in api/articles/articles/Lire.
        /// </summary>
        public static class Articles
        {
            private const string _baseRoute = "api/articles";

            /// <summary>
            /// Differs from Nomenclatures.GetNomenclatures only in the middle segment, articles
            /// here versus nomenclatures there.
            /// </summary>
            public const string GetNomenclatures = "api/articles/articles/get_nomenclatures";

            public const string RechercheArticles = "api/articles/articles/Recherche";
            public const string CreationArticle = "api/articles/articles/Creer";
            public const string ModificationArticle = "api/articles/articles/Modifier";
            public const string LireArticle = "api/articles/articles/Lire";
            public const string ModifierFournisseurPrincipalArticle = "api/articles/articles/ModifierFournisseurPrincipal";

        }
        #endregion

        #region ### Service Articles - ClaimManagement ###
        /// <summary>
        /// Claim routes that ClaimsManagementService selects when the service is
        /// ClaimApiService.OblefenApi.
        /// </summary>
        public static class ClaimManagementArticle
        {
            private const string _baseRoute = "api/articlesclaimmanagement";

            /// <summary>
            /// In this class only the definition route has the extra claimsmanagement segment; the
            /// three user routes sit directly under the service prefix.
            /// </summary>
            public const string GetApiClaimDefinition = "api/articlesclaimmanagement/claimsmanagement/get_apibackend_claims_definition";
            /// <summary>
            /// ClaimsManagementService.GetUserClaims appends /{tenantId}/{userId} to this value, so
            /// a trailing slash here would produce a double slash.
            /// </summary>
            public const string GetUserClaims = "api/articlesclaimmanagement/get_claims";
            /// <summary>
            /// Used as a POST target with a ClaimActionRequestModel body; nothing is appended to
            /// the path.
            /// </summary>
            public const string AddClaimToUser = "api/articlesclaimmanagement/add_claim_to_user";
            public const string RemoveClaimToUser = "api/articlesclaimmanagement/remove_claim_to_user";
        }
        #endregion

        #region ### Service Demat - ClaimManagement ###
        /// <summary>
        /// Has the same four routes as ClaimManagementArticle under api/dematclaimmanagement and is
        /// chosen for ClaimApiService.DematApi.
        /// </summary>
        public static class ClaimManagementDematerialisation
        {
            private const string _baseRoute = "api/dematclaimmanagement";
            public const string GetApiClaimDefinition = "api/dematclaimmanagement/claimsmanagement/get_apibackend_claims_definition";
            public const string GetUserClaims = "api/dematclaimmanagement/get_claims";
            public const string AddClaimToUser = "api/dematclaimmanagement/add_claim_to_user";
            public const string RemoveClaimToUser = "api/dematclaimmanagement/remove_claim_to_user";
        }
        #endregion

        #region ### Service StaticFiles - ClaimManagement ###

        /// <summary>
        /// Chosen for ClaimApiService.StaticFilessApi. The resolver switch references each member
        /// by name, so renaming one breaks that switch at compile time.
        /// </summary>
        public static class ClaimManagementStaticFiles
        {
            private const string _baseRoute = "api/staticfilesclaimmanagement";
            public const string GetApiClaimDefinition = "api/staticfilesclaimmanagement/claimsmanagement/get_apibackend_claims_definition";
            public const string GetUserClaims = "api/staticfilesclaimmanagement/get_claims";
            public const string AddClaimToUser = "api/staticfilesclaimmanagement/add_claim_to_user";
            public const string RemoveClaimToUser = "api/staticfilesclaimmanagement/remove_claim_to_user";
        }

        #endregion

        #region ### Service Tenants - ClaimManagement ###
        /// <summary>
        /// Chosen for ClaimApiService.TenantsApi and mirrors the other claim route groups under
        /// api/tenantsclaimmanagement.
        /// </summary>
        public static class ClaimManagementTenants
        {
            private const string _baseRoute = "api/tenantsclaimmanagement";

            public const string GetApiClaimDefinition = "api/tenantsclaimmanagement/claimsmanagement/get_apibackend_claims_definition";
            public const string GetUserClaims = "api/tenantsclaimmanagement/get_claims";
            public const string AddClaimToUser = "api/tenantsclaimmanagement/add_claim_to_user";
            public const string RemoveClaimToUser = "api/tenantsclaimmanagement/remove_claim_to_user";
        }
        #endregion

        #region ### Service Articles - CommandesFournisseur ###
        /// <summary>
        /// Supplier order routes, kept in their own class but sharing the api/articles prefix with
        /// the article routes.
        /// </summary>
        public static class CommandesFournisseur
        {
            private const string _baseRoute = "api/articles";

            public const string Creer = "api/articles/commandesfournisseur/creer_commande";
            public const string LireParEntityId = "api/articles/commandesfournisseur/lire_commande_par_id";
            public const string Rechercher = "api/articles/commandesfournisseur/rechercher_commande";
            public const string RechercherArticleInfosParCodeFournisseur = "api/articles/commandesfournisseur/recherche_articles_par_fournisseur";
        }
        #endregion

        #region ### Serice Demat ###
        /// <summary>
        /// Every Demat route starts with a slash, unlike the other groups. When such a path is
        /// resolved against an HttpClient base address, it replaces that address's path instead of
        /// being appended to it.
        /// </summary>
        public static class Demat
        {
            private const string _baseRoute = "/api/demat";

            /// <summary>
            /// Promotional message routes under parametrages; UpdateMessagePromoService posts to
            /// ModificationMessagePromotionnel.
            /// </summary>
            public const string CreationMessagePromotionnel = "/api/demat/parametrages/creer_message_promotionnel";
            public const string ModificationMessagePromotionnel = "/api/demat/parametrages/modifier_message_promotionnel";
            public const string RechercheMessagesPromotionnels = "/api/demat/parametrages/search_messages_promotionnels";


            /// <summary>
            /// Ticket administration routes, all grouped under the dematadmin segment.
            /// </summary>
            public const string SearchTickets = "/api/demat/dematadmin/admin_search_journal";
            public const string VisualiserTicket = "/api/demat/dematadmin/admin_visualiser_ticket";
            public const string DownloadTicket = "/api/demat/dematadmin/admin_ticket_pdf";
            public const string ResendTicket = "/api/demat/dematadmin/admin_resend_journal_ticket";
        }
        #endregion

        #region ### Service Articles - Fournisseurs ###

        /// <summary>
        /// Supplier routes, including the service and service-contact entities, all under
        /// api/articles/fournisseurs.
        /// </summary>
        public static class Fournisseurs
        {
            private const string _baseRoute = "api/articles";

            public const string RechercheFournisseurs = "api/articles/fournisseurs/Recherche";
            public const string CreationFournisseur = "api/articles/fournisseurs/creer";
            public const string ModificationFournisseur = "api/articles/fournisseurs/modifier";
            public const string LireFournisseur = "api/articles/fournisseurs/Lire";

            /// <summary>
            /// Service and contact operations are a single lowercase concatenated segment, such as
            /// creerservicefournisseur, rather than an extra path level.
            /// </summary>
            public const string CreationFournisseurService = "api/articles/fournisseurs/creerservicefournisseur";
            public const string ModificationFournisseurService = "api/articles/fournisseurs/modifierservicefournisseur";


            public const string CreationFournisseurServiceContact = "api/articles/fournisseurs/creercontactservicefournisseur";
            public const string ModificationFournisseurServiceContact = "api/articles/fournisseurs/modifiercontactservicefournisseur";
        }
        #endregion

        #region ### Service Articles - Nomenclatures ###

        public static class Nomenclatures
        {
            private const string _baseRoute = "api/articles";

            public const string GetNomenclatures = "api/articles/nomenclatures/get_nomenclatures";

            public const string Recherche = "api/articles/nomenclatures/Recherche";
            public const string Synchronisation = "api/articles/nomenclatures/Synchronisation";
            public const string Lire = "api/articles/nomenclatures/Lire";
            public const string LireStructure = "api/articles/nomenclatures/LireStructure";

            public const string Creer = "api/articles/nomenclatures/Creer";
            public const string Modifier = "api/articles/nomenclatures/Modifier";

        }
        #endregion

        #region ### Service Tenant - Organisations ###

        /// <summary>
        /// Organisation routes of the tenants service; the Tenants group uses this same
        /// api/tenants/organisations path.
        /// </summary>
        public static class Organisations
        {
            private const string _baseRoute = "api/tenants";

            public const string SearchOrganisation = "api/tenants/organisations/search";
            public const string CreationOrganisation = "api/tenants/organisations/creer_organisation";
            public const string ModificationOrganisation = "api/tenants/organisations/modifier_organisation";
            public const string LireOrganisation = "api/tenants/organisations/get_organisation";

            public const string ChgtProprietaireOrganisation = "api/tenants/organisations/changer_proprietaire_organisation";
        }
        #endregion

        #region ### Service Articles - Parametres ###
        /// <summary>
        /// A settings read route plus tax create and update routes, all under the parametrage
        /// segment.
        /// </summary>
        public static class ParametragesMagasin
        {
            private const string _baseRoute = "api/articles";

            public const string Lire = "api/articles/parametrage/lire";
            public const string ModifierTaxe= "api/articles/parametrage/ModifierTaxe";
            public const string CreerTaxe = "api/articles/parametrage/CreerTaxe";
        }

        #endregion

        #region ### Serice StaticFiles ###
        /// <summary>
        /// Two image resize routes of the static files service, under api/staticfiles/image.
        /// </summary>
        public static class StaticFiles
        {
            private const string _baseRoute = "api/staticfiles";

            public const string ResizeFileHW = "api/staticfiles/image/resize_hw";
            public const string ResizeFileCarre = "api/staticfiles/image/resize_carre";
        }
        #endregion
        #region ### Serice Articles - TarificationsAchat ###
        /// <summary>
        /// Purchase pricing routes; the read constant's path ends in LireTarifArticleFournisseur
        /// rather than Lire.
        /// </summary>
        public static class TarificationsAchat
        {
            private const string _baseRoute = "api/articles";

            public const string CreerTarificationsAchat = "api/articles/tarificationsachat/Creer";
            public const string ModifierTarificationsAchat = "api/articles/tarificationsachat/Modifier";
            public const string LireTarificationsAchat = "api/articles/tarificationsachat/LireTarifArticleFournisseur";


        }
        #endregion
        #region ### Genrila Backend - Tenant - ###
        /// <summary>
        /// Tenant routes sit under the organisations segment of api/tenants, next to the
        /// Organisations group, not under a tenants segment of their own.
        /// </summary>
        public static class Tenants
        {
            private const string _baseRoute = "api/tenants";

            public const string SearchTenant = "api/tenants/organisations/search_tenants";
            public const string GetTenant = "api/tenants/organisations/get_tenant";
            public const string CreationTenant = "api/tenants/organisations/creer_tenant";
            public const string CreationBaseTenant = "api/tenants/organisations/creer_base_tenant";
            public const string ModificationTenant = "api/tenants/organisations/modifier_tenant";
            public const string ModificationBaseTenant = "api/tenants/organisations/modifier_base_tenant";
            public const string ModificationTenantAdresse = "api/tenants/organisations/modifier_adresse_du_tenant";
            public const string AjoutTenantAdresse = "api/tenants/organisations/ajout_adresse_au_tenant";
        }

        #endregion

        #region ### Service Tenants - Utilisateurs ###
        /// <summary>
        /// User routes of the tenants service, including granting and revoking tenant access.
        /// </summary>
        public static class Utilisateurs
        {
            private const string _baseRoute = "api/tenants";

            public const string GetUserContext = "api/tenants/utilisateurs/get_user_context";
            public const string LoadUserProfile = "api/tenants/utilisateurs/load_user_profile";
            public const string SearchUsers = "api/tenants/utilisateurs/search_users";
            public const string CreateUser = "api/tenants/utilisateurs/creer_utilisateur";
            public const string UpdateUser = "api/tenants/utilisateurs/modifier_utilisateur";
            public const string GrantTenantAccess = "api/tenants/utilisateurs/ajoute_acces_tenant";
            public const string RevokeTenantAccess = "api/tenants/utilisateurs/revoke_acces_tenant";
        }
        #endregion

    }
}

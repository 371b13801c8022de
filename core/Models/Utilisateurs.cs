/*
 * Shapes exchanged for users: creation sends Nom and Email, and modification adds the EntityId of
 * the user to change. Creation, modification and search answers all use UtilisateurViewModel,
 * which adds EntityId and the AccesTenants list of tenant ids.
 */
using System;
using System.Collections.Generic;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests
{
    public class CreerUtilisateurRequest
    {
        public string Nom { get; set; }
        public string Email { get; set; }
    }

    public class ModifierUtilisateurRequest : CreerUtilisateurRequest
    {
        public Guid EntityId { get; set; }
    }

    /// <summary>
    /// Adds nothing to the shared paged request, so PageNumber is 1 and PageSize 20 unless set.
    /// </summary>
    public class SearchUsersPaginesRequest : SearchPaginesRequest { }
}

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels
{
    public class UtilisateurViewModel
    {
        public Guid EntityId { get; set; }
        public string Nom { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The tenants the user may access.
        /// </summary>
        public List<Guid> AccesTenants { get; set; } = new();
    }
}

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses
{
    public class CreerUtilisateurResponse : UtilisateurViewModel { }

    public class ModifierUtilisateurResponse : UtilisateurViewModel { }

    public class SearchUsersPaginesResponse : SearchPaginesResponse<UtilisateurViewModel> { }
}

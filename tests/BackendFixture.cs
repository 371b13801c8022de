/*
 * Shared xUnit fixture for the test classes. InitializeAsync builds and starts the backend, reads
 * back the address it actually bound, and only then builds the service provider, so every service
 * resolved through Get talks to that one instance. All classes in the "backend" collection receive
 * the same instance, so they share the backend's in-memory data and each test must create or tag
 * its own. CreateOrganisation and CreateTenant chain library calls and return the new ids.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Services.Organisations;
using Cirrus.Core.Services.Tenants;
using Cirrus.Infrastructure;
using Cirrus.Stubs.Backend;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Cirrus.Tests;

/// <summary>
/// Starts the stand-in backend on a free loopback port for the whole run and registers the
/// library against it with AddInfrastructure.
/// </summary>
public sealed class BackendFixture : IAsyncLifetime
{
    private WebApplication _backend;
    private ServiceProvider _services;

    /// <summary>
    /// Set once in InitializeAsync and always ends with a slash, so BaseAuthUri comes out as the
    /// root address plus "auth/".
    /// </summary>
    public string BaseUri { get; private set; }
    public string BaseAuthUri => BaseUri + "auth/";
    public IConfiguration Settings => _backend.Configuration;

    public T Get<T>() => _services.GetRequiredService<T>();

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system pick a free port, so the real port is known only after
        // StartAsync has run.
        _backend = StandInBackend.Build(["--urls", "http://127.0.0.1:0"]);
        await _backend.StartAsync();
        // The first bound URL has no trailing slash, so one is appended here before it is handed
        // to AddInfrastructure.
        BaseUri = _backend.Urls.First() + "/";
        _services = new ServiceCollection().AddInfrastructure(BaseUri, BaseAuthUri).BuildServiceProvider();
    }

    public async Task DisposeAsync()
    {
        // The client services are released before the backend stops.
        await _services.DisposeAsync();
        await _backend.DisposeAsync();
    }

    /// <summary>
    /// The owner is a fresh random id, not a created user.
    /// </summary>
    public async Task<Guid> CreateOrganisation(string nom)
        => (await Get<ICreateOrganisationService>().CreateOrganisation(new() { Nom = nom, ProprietaireId = Guid.NewGuid() })).data.EntityId;

    public async Task<(Guid OrganisationId, Guid TenantId)> CreateTenant(string nom)
    {
        // Each tenant gets its own new organisation, so tests never share a parent organisation.
        var organisationId = await CreateOrganisation("Organisation de " + nom);
        var tenant = await Get<ICreerTenantService>().CreerTenant(new TenantCreationRequest { OrganisationId = organisationId, Nom = nom });
        return (organisationId, tenant.data.EntityId);
    }
}

/// <summary>
/// The name "backend" must match the Collection attribute on each test class for the fixture to be
/// shared.
/// </summary>
[CollectionDefinition("backend")]
public class BackendCollection : ICollectionFixture<BackendFixture> { }

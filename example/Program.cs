// Example: registers the library against a backend, creates an organisation and reads it back.
// Usage: dotnet run --project example -- http://127.0.0.1:5080/
using System;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Services.Organisations;
using Cirrus.Infrastructure;
using Microsoft.Extensions.DependencyInjection;

var baseUri = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
using var provider = new ServiceCollection().AddInfrastructure(baseUri, baseUri).BuildServiceProvider();

var created = await provider.GetRequiredService<ICreateOrganisationService>()
    .CreateOrganisation(new OrganisationCreationRequest { Nom = "Boulangerie du Port", ProprietaireId = Guid.NewGuid() });
if (!created.success)
{
    Console.Error.WriteLine($"creation refused: {created.message}");
    return 1;
}

var read = await provider.GetRequiredService<IGetOrganisationService>().GetOrganisation(created.data.EntityId);
Console.WriteLine(read.success ? $"{read.data.Nom} {read.data.EntityId}" : $"read refused: {read.message}");
return read.success ? 0 : 1;

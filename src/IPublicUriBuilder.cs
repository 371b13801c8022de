/*
 * Contract for building a public file URI from organisation, tenant and path, plus base URIs.
 */
using System;

namespace Cirrus.Infrastructure
{
    public interface IPublicUriBuilder
    {
        string GetPublicFileUri(
            Guid organisationId,
            Guid tenantId,
            string filePath);
        string GetBaseuri();
        string GetBaseAuthUri();
    }
}

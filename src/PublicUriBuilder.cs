/*
 * Keeps two base addresses set at construction and builds public PNG file links under the first
 * one.
 */
using System;

namespace Cirrus.Infrastructure;
public class PublicUriBuilder : IPublicUriBuilder
{
    private readonly string _baseUri;
    private readonly string _baseAuthUri;
    public PublicUriBuilder(
        string baseUri, string baseAuthUri)
    {
        _baseUri = baseUri;
        _baseAuthUri = baseAuthUri;
    }

    /// <summary>
    /// A slash is added only if missing, so bases "root" and "root/" both yield
    /// "root/staticfiles/{org}/{tenant}/{filePath}.png", with ".png" appended whatever filePath
    /// ends with.
    /// </summary>
    public string GetPublicFileUri(Guid organisationId, Guid tenantId, string filePath)
    =>
    $"{_baseUri}{(_baseUri.EndsWith("/") ? "" : "/")}staticfiles/{organisationId}/{tenantId}/{filePath}.png";

    public string GetBaseuri()
    => _baseUri;

    public string GetBaseAuthUri() => _baseAuthUri;
}

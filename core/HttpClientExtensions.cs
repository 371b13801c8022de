using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Cirrus.Core;
/// <summary>
/// Sends JSON to a route relative to the client's base address and reads the backend's envelope,
/// whatever the status code, so a failure reaches the caller as success == false.
/// </summary>
public static class HttpClientExtensions
{
    /// <summary>
    /// The request header that scopes a call to an organisation.
    /// </summary>
    public const string OrganisationHeader = "X-Organisation-Id";

    public static Task<HttpBackendApiResult<T>> DoGetAsync<T>(this HttpClient client, string uri, string organisationId = null)
        => client.SendAsync<HttpBackendApiResult<T>>(HttpMethod.Get, uri, null, organisationId);

    public static Task<HttpBackendApiResult<T>> DoPostAsync<T>(this HttpClient client, string uri, object body = null)
        => client.SendAsync<HttpBackendApiResult<T>>(HttpMethod.Post, uri, body == null ? null : JsonContent.Create(body), null);

    public static Task<HttpBackendApiResult<T>> DoPutAsync<T>(this HttpClient client, string uri, object body, Guid organisationId)
        => client.SendAsync<HttpBackendApiResult<T>>(HttpMethod.Put, uri, JsonContent.Create(body), organisationId.ToString());

    public static Task<HttpBackendApiResult<T>> DoPostMultipartAsync<T>(this HttpClient client, string uri, MultipartFormDataContent content, string organisationId)
        => client.SendAsync<HttpBackendApiResult<T>>(HttpMethod.Post, uri, content, organisationId);

    /// <summary>
    /// The gateway's aggregate routes answer bare JSON, with no envelope.
    /// </summary>
    public static Task<T> DoGetAsyncAggregate<T>(this HttpClient client, string uri)
        => client.SendAsync<T>(HttpMethod.Get, uri, null, null);

    private static async Task<T> SendAsync<T>(this HttpClient client, HttpMethod method, string uri, HttpContent content, string organisationId)
    {
        using var request = new HttpRequestMessage(method, uri) { Content = content };
        if (organisationId != null)
        {
            request.Headers.Add(OrganisationHeader, organisationId);
        }
        using var response = await client.SendAsync(request);
        return await response.Content.ReadFromJsonAsync<T>()
            ?? throw new JsonException($"{method} {uri} answered {(int)response.StatusCode} with no JSON body");
    }
}

/*
 * Fetches the raw bytes at a given address with the factory-made "api_client" HttpClient and
 * returns them whole.
 */
using Cirrus.Core.Services.StaticFiles;
using System;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.StaticFiles
{
    public class DownloadService : IDownloadService, IDisposable
    {
        private readonly System.Net.Http.HttpClient _httpApiClient;

        public DownloadService(System.Net.Http.IHttpClientFactory httpFactory)
        {
            _httpApiClient = httpFactory.CreateClient("api_client");
        }

        /// <summary>
        /// GetByteArrayAsync buffers the full body in memory and throws HttpRequestException on a
        /// non-success status.
        /// </summary>
        public async Task<byte[]> Download(string uri)
        {
            //********
            //utlise le HttpClient 
            //********
            return await _httpApiClient.GetByteArrayAsync(uri);
        }

        /// <summary>
        /// Disposal does nothing and leaves the factory-created client untouched.
        /// </summary>
        public void Dispose()
        {
            //pas d'utilisation du disposal ici.
        }
    }
}

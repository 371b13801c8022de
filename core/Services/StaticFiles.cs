/*
 * Upload and download contracts for files. Uploads take organisation and tenant ids, the Stream,
 * two names and either Width and Height or one dimension. Download answers raw bytes for a uri,
 * with no envelope.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Cirrus.Core.Models.ApiStaticFiles.Responses;

namespace Cirrus.Core.Services.StaticFiles;

public interface IUploadFileService
{
    Task<HttpBackendApiResult<FileNameTenantIdHeightWidthResponseModel>> UploadFileHW(Guid organisationId, Guid tenantId, Stream file, string nom, string nomFichier, int width, int height);
    Task<HttpBackendApiResult<FileNameTenantIdDimensionResponseModel>> UploadFileCarre(Guid organisationId, Guid tenantId, Stream file, string nom, string nomFichier, int dimension);
}

public interface IDownloadService
{
    Task<byte[]> Download(string uri);
}

/*
 * Uploads an image stream with its target size to one of two static-file resize endpoints: one
 * taking width and height, the other taking a single square dimension. Each method builds a
 * multipart form holding the name, tenant id and size fields plus the file part. It posts the form
 * through the "api_client" HttpClient with the organisation id as an extra argument and returns
 * the typed envelope. Failures are logged to the console and rethrown.
 */
using Cirrus.Core;
using Cirrus.Core.Models.ApiStaticFiles.Requests;
using Cirrus.Core.Models.ApiStaticFiles.Responses;
using Cirrus.Core.Services.StaticFiles;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Cirrus.Infrastructure.Services.StaticFiles;
public class UploadFileService : IUploadFileService
{
    private readonly System.Net.Http.HttpClient _httpApiClient;

    public UploadFileService(System.Net.Http.IHttpClientFactory httpFactory)
    {
        _httpApiClient = httpFactory.CreateClient("api_client");
    }

    public async Task<HttpBackendApiResult<FileNameTenantIdHeightWidthResponseModel>> UploadFileHW(Guid organisationId, Guid tenantId, Stream file, string nom, string nomFichier, int width, int height)
    {
        try
        {
            FileNameTenantIdHeightWidthRequestModel req = new()
            {
                FileName = nom,
                Width = width,
                Height = height,
                TenantId = tenantId.ToString()
            };

            const string uriStr = ApiEndpoints.StaticFiles.ResizeFileHW;
            
            HttpBackendApiResult<FileNameTenantIdHeightWidthResponseModel> response = new HttpBackendApiResult<FileNameTenantIdHeightWidthResponseModel>();

            using (var multipartFormContent = new MultipartFormDataContent())
            {
                // Text parts carry the display name and sizes. For example, width 300 and height
                // 200 are sent as form fields "Width"="300" and "Height"="200".
                multipartFormContent.Add(new StringContent(nom), "FileName");
                multipartFormContent.Add(new StringContent(tenantId.ToString()), "TenantId");
                multipartFormContent.Add(new StringContent(width.ToString()), "Width");
                multipartFormContent.Add(new StringContent(height.ToString()), "Height");

                // StreamContent reads the caller's stream from its current position, so a stream
                // already read to its end sends an empty file.
                var fileStreamContent = new StreamContent(file);
               //necessaire pour permettre la sérialisation 3 qui déclenche le middleware d'autorisation
                multipartFormContent.Add(fileStreamContent, nomFichier, nomFichier);

                // The organisation id travels only as this extra argument, not as a form field.
                // Leaving the using block disposes the form, and with it the caller's stream.
                response = await _httpApiClient.DoPostMultipartAsync<FileNameTenantIdHeightWidthResponseModel>(uriStr, multipartFormContent, organisationId.ToString());
            }

            return response;
        }
        catch (Exception ex)
        {
            DebugHelpers.W(ex.Message);
            throw;
        }
    }

    public async Task<HttpBackendApiResult<FileNameTenantIdDimensionResponseModel>> UploadFileCarre(Guid organisationId, Guid tenantId, Stream file,string nom, string nomFichier, int dimension)
    {
        try
        {
            FileNameTenantIdDimensionRequestModel req = new()
            {
                FileName = nom,
                Dimension = dimension,
                TenantId = tenantId.ToString()
            };

            const string uriStr = ApiEndpoints.StaticFiles.ResizeFileCarre;

            HttpBackendApiResult<FileNameTenantIdDimensionResponseModel> response = new HttpBackendApiResult<FileNameTenantIdDimensionResponseModel>();

            using (var multipartFormContent = new MultipartFormDataContent())
            {
                multipartFormContent.Add(new StringContent(nom), "FileName");
                multipartFormContent.Add(new StringContent(tenantId.ToString()), "TenantId");
                // The square variant sends one "Dimension" field instead of width and height, so a
                // dimension of 128 becomes the text "128".
                multipartFormContent.Add(new StringContent(dimension.ToString()), "Dimension");

                var fileStreamContent = new StreamContent(file);
                 //necessaire pour permettre la sérialisation 3 qui déclenche le middleware d'autorisation
                multipartFormContent.Add(fileStreamContent, nomFichier, nomFichier);

                // This is the same multipart post as the width-height upload, and the caller's
                // stream is likewise disposed once the using block ends.
                response = await _httpApiClient.DoPostMultipartAsync<FileNameTenantIdDimensionResponseModel>(uriStr, multipartFormContent, organisationId.ToString());
            }

            return response;
        }
        catch (Exception ex)
        {
            DebugHelpers.W(ex.Message);
            throw;
        }
    }    
}

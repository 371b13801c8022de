// Stand-in backend: the static files backend. Resizes uploaded images with SkiaSharp, stores them
// as PNG under the folder that appsettings.json names, and serves them at their public address.
using System;
using System.IO;
using System.Threading.Tasks;
using Cirrus.Core;
using Cirrus.Core.Models.ApiStaticFiles.Responses;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SkiaSharp;
using static Cirrus.Stubs.Backend.StandInBackend;

namespace Cirrus.Stubs.Backend;

public static class StaticFiles
{
    public static void MapStaticFiles(this WebApplication app)
    {
        var folder = Path.Combine(app.Environment.ContentRootPath, app.Configuration["StaticFilesFolder"]);

        async Task<HttpBackendApiResult<object>> Resize(HttpRequest request, Func<IFormCollection, (int Width, int Height, object Answer)> size)
        {
            var form = await request.ReadFormAsync();
            var (width, height, answer) = size(form);
            using var image = SKBitmap.Decode(form.Files[0].OpenReadStream());
            if (image == null)
            {
                return Fail($"{form.Files[0].FileName}: not an image");
            }
            using var resized = image.Resize(new SKImageInfo(width, height), new SKSamplingOptions(SKFilterMode.Linear));
            var path = Path.Combine(folder, request.Headers[HttpClientExtensions.OrganisationHeader], form["TenantId"], form["FileName"] + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
            {
                resized.Encode(file, SKEncodedImageFormat.Png, 100);
            }
            return Ok(answer);
        }

        app.MapPost("api/staticfiles/image/resize_hw", (HttpRequest request) => Resize(request, form =>
        {
            var answer = new FileNameTenantIdHeightWidthResponseModel
            {
                FileName = form["FileName"], TenantId = form["TenantId"], Width = int.Parse(form["Width"]), Height = int.Parse(form["Height"])
            };
            return (answer.Width, answer.Height, answer);
        }));
        app.MapPost("api/staticfiles/image/resize_carre", (HttpRequest request) => Resize(request, form =>
        {
            var answer = new FileNameTenantIdDimensionResponseModel { FileName = form["FileName"], TenantId = form["TenantId"], Dimension = int.Parse(form["Dimension"]) };
            return (answer.Dimension, answer.Dimension, answer);
        }));
        app.MapGet("staticfiles/{organisationId}/{tenantId}/{file}", (string organisationId, string tenantId, string file) =>
        {
            var path = Path.Combine(folder, organisationId, tenantId, file);
            return File.Exists(path) ? Results.File(path, "image/png") : Results.NotFound();
        });
    }
}

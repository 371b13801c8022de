/*
 * Uploads generated PNG images, resized by the service, and reads them back from their public
 * address to check their pixel size. Each test instance gets its own random organisation and
 * tenant ids, because xUnit builds a new instance of the class for each test. Non-image uploads
 * must fail, and the URI builder must return the base addresses given to AddInfrastructure.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Cirrus.Core.Services.StaticFiles;
using Cirrus.Infrastructure;
using SkiaSharp;
using Xunit;

namespace Cirrus.Tests;

[Collection("backend")]
public class StaticFileTests(BackendFixture backend)
{
    private readonly Guid _organisationId = Guid.NewGuid();
    private readonly Guid _tenantId = Guid.NewGuid();
    private IUploadFileService Upload => backend.Get<IUploadFileService>();

    /// <summary>
    /// Builds a width by height image filled with one colour and returns it PNG-encoded in a new
    /// stream positioned at 0.
    /// </summary>
    private static MemoryStream Png(int width, int height)
    {
        using var bitmap = new SKBitmap(width, height);
        bitmap.Erase(SKColors.Teal);
        return new MemoryStream(bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
    }

    /// <summary>
    /// Decodes the downloaded bytes, so the size checked is the one actually stored, not one
    /// reported by the upload.
    /// </summary>
    private async Task<SKSizeI> DownloadedSize(string nom)
    {
        var uri = backend.Get<IPublicUriBuilder>().GetPublicFileUri(_organisationId, _tenantId, nom);
        using var image = SKBitmap.Decode(await backend.Get<IDownloadService>().Download(uri));
        return new SKSizeI(image.Width, image.Height);
    }

    [Fact]
    public async Task Image_resized_to_width_and_height_downloads_from_its_public_address()
    {
        // A 40x20 source with width 30 and height 10 must come back exactly 30x10.
        var uploaded = await Upload.UploadFileHW(_organisationId, _tenantId, Png(40, 20), "logo", "logo.png", 30, 10);

        Assert.True(uploaded.success);
        Assert.Equal(new SKSizeI(30, 10), await DownloadedSize("logo"));
    }

    [Fact]
    public async Task Image_resized_to_a_square_downloads_from_its_public_address()
    {
        // The 40x20 source is not square, yet the result must be 16x16.
        var uploaded = await Upload.UploadFileCarre(_organisationId, _tenantId, Png(40, 20), "vignette", "vignette.png", 16);

        Assert.True(uploaded.success);
        Assert.Equal(new SKSizeI(16, 16), await DownloadedSize("vignette"));
    }

    [Fact]
    public async Task Upload_that_is_no_image_is_refused()
    {
        // The bytes are UTF-8 text, so decoding as an image fails and the upload must report
        // failure with a message.
        var uploaded = await Upload.UploadFileCarre(_organisationId, _tenantId, new MemoryStream("pas une image"u8.ToArray()), "texte", "texte.txt", 16);

        Assert.False(uploaded.success);
        Assert.NotEmpty(uploaded.message);
    }

    [Fact]
    public void Base_addresses_are_the_ones_registration_was_handed()
    {
        var uris = backend.Get<IPublicUriBuilder>();

        // The builder must return both strings exactly as passed, trailing slashes included.
        Assert.Equal((backend.BaseUri, backend.BaseAuthUri), (uris.GetBaseuri(), uris.GetBaseAuthUri()));
    }
}

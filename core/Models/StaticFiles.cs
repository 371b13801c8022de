/*
 * Form fields and answers for image uploads, one with Width and Height, one with a single
 * Dimension. Each response only inherits its request, so it has the same fields; TenantId is a
 * string here, not a Guid.
 */
namespace Cirrus.Core.Models.ApiStaticFiles.Requests
{
    public class FileNameTenantIdHeightWidthRequestModel
    {
        public string FileName { get; set; }
        public string TenantId { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class FileNameTenantIdDimensionRequestModel
    {
        public string FileName { get; set; }
        public string TenantId { get; set; }
        public int Dimension { get; set; }
    }
}

namespace Cirrus.Core.Models.ApiStaticFiles.Responses
{
    public class FileNameTenantIdHeightWidthResponseModel : Requests.FileNameTenantIdHeightWidthRequestModel { }

    public class FileNameTenantIdDimensionResponseModel : Requests.FileNameTenantIdDimensionRequestModel { }
}

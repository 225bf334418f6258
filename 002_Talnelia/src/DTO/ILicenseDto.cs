/*
 * Describes a licensed product: its License entity, product name, major and minor version, and
 * public key.
 */
using Talnelia.Licensing.Entities;

namespace Talnelia.Licensing.DTO
{
    public interface ILicenseDto
    {
        License License { get; set; }
        int MajorVersion { get; set; }
        int MinorVersion { get; set; }
        string ProductName { get; set; }
        string PublicKey { get; set; }
    }

}

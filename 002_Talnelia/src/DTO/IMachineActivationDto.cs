/*
 * Holds one machine activation's IDs, license key, machine data and OS version; its timestamps are
 * plain strings, which ILicenseCore.GetDateTimeFromString can turn into DateTime.
 */
namespace Talnelia.Licensing.DTO
{
    public interface IMachineActivationDto
    {
        string ActivatedOn { get; set; }
        int ActivationId { get; set; }
        string LastUpdatedOn { get; set; }
        int LicenseId { get; set; }
        string LicenseKey { get; set; }
        string MachineData { get; set; }
        string MachineOsVersion { get; set; }
        string ProductDescription { get; set; }
        int ProductId { get; set; }
    }

}

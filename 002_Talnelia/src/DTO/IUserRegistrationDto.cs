/*
 * Describes one user registration: the person's name, email and title, the machine user name,
 * custom data, and IDs tying it to a product, license and activation. Expiry and registration
 * times are kept as strings, and Interval pairs a count with the string IntervalBase.
 */
using System.Xml.Serialization;

namespace Talnelia.Licensing.DTO
{
    public interface IUserRegistrationDto
    {
        int ActivationId { get; set; }
        string CustomData { get; set; }
        string Email { get; set; }
        string ExpiryDate { get; set; }
        string FirstName { get; set; }
        int Interval { get; set; }
        string IntervalBase { get; set; }
        string LastName { get; set; }
        int LicenseId { get; set; }
        string LicenseKey { get; set; }
        string MachineUserName { get; set; }
        int ProductId { get; set; }
        int RegistrationId { get; set; }
        string RegistrationTime { get; set; }
        string Title { get; set; }
    }

}

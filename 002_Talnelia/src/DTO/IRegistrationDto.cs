/*
 * Carries a registration's signature, its registration data string and the parsed
 * IUserRegistrationDto; ILicenseCore.RegistrationHasValidSignature checks it with a public key.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Talnelia.Licensing.Entities;

namespace Talnelia.Licensing.DTO
{
    public interface IRegistrationDto
    {
        string Signature { get; set; }
        string RegistrationData { get; set; }
        IUserRegistrationDto Registration { get; set; }
    }

}

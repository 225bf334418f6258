/*
 * Carries a signature, an activation data string and the parsed IMachineActivationDto for one
 * activation.
 */
using System.Xml.Serialization;
using Talnelia.Licensing.Entities;

namespace Talnelia.Licensing.DTO
{
    public interface IActivationDto
    {
        string Signature { get; set; }

        string ActivationData { get; set; }

        IMachineActivationDto Activation { get; set; }

    }
}

/*
 * Holds a user registration in the same shape as ActivationDto: two strings plus a nested
 * registration object, settable with no checks.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Talnelia.Licensing.DTO;

namespace Talnelia.Licensing.DTO
{
	public class RegistrationDto : IRegistrationDto
	{
		#region Constructors...

		public RegistrationDto()
		{
		}

		#endregion

		#region Properties...

		public string Signature { get; set; }
		public string RegistrationData { get; set; }
		public IUserRegistrationDto Registration { get; set; }

		#endregion
	}
}

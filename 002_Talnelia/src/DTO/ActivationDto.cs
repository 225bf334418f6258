/*
 * Carries an activation between layers as two strings and a nested machine activation, all plain
 * settable properties without checks.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Talnelia.Licensing.DTO;

namespace Talnelia.Licensing.DTO
{
	public class ActivationDto : IActivationDto
	{
		#region Constructors...

		public ActivationDto()
		{
		}

		#endregion

		#region Properties...

		public string Signature { get; set; }
		public string ActivationData { get; set; }
		/// <summary>
		/// Typed as the interface, and null until a caller assigns it.
		/// </summary>
		public IMachineActivationDto Activation { get; set; }

		#endregion
	}
}

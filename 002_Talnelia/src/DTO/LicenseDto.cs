/*
 * Bundles a product name, a major and minor version, a license entity and a public key string into
 * one settable object with no logic or validation.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Talnelia.Licensing.Entities;

namespace Talnelia.Licensing.DTO
{
	public class LicenseDto : ILicenseDto
	{
		#region Constructors...

		public LicenseDto()
		{
		}

		#endregion

		#region Properties...

		public string ProductName { get; set; }
		public int MajorVersion { get; set; }
		public int MinorVersion { get; set; }
		public License License { get; set; }
		public string PublicKey { get; set; }

		#endregion
	}
}

/*
 * Flattens one machine activation into plain properties: integer ids for activation, product and
 * license, and strings for the description, machine details, timestamps and license key.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Talnelia.Licensing.DTO
{
	public class MachineActivationDto : IMachineActivationDto
	{
		#region Constructors...

		public MachineActivationDto()
		{
		}

		#endregion

		#region Properties...

		public int ActivationId { get; set; }
		public int ProductId { get; set; }
		public int LicenseId { get; set; }
		public string ProductDescription { get; set; }
		public string MachineData { get; set; }
		public string MachineOsVersion { get; set; }
		/// <summary>
		/// Both timestamps are held as strings, so no date format is enforced here.
		/// </summary>
		public string ActivatedOn { get; set; }
		public string LastUpdatedOn { get; set; }
		public string LicenseKey { get; set; }

		#endregion
	}
}

using System;
using System.CodeDom.Compiler;

namespace Talnelia.Licensing.Entities
{
	// UserRegistration
	[GeneratedCode("EF.Reverse.POCO.Generator", "2.19.1.0")]
	public class UserRegistration
	{
		public int RegistrationId { get; set; } // RegistrationId
		public int ActivationId { get; set; } // ActivationId
		public int LicenseId { get; set; } // LicenseId
		public int ProductId { get; set; } // ProductId
		public string FirstName { get; set; } // FirstName
		public string LastName { get; set; } // LastName
		public string Title { get; set; } // Title
		public string Email { get; set; } // Email
		public string MachineUserName { get; set; } // MachineUserName
		public DateTime? CreatedOn { get; set; } // CreatedOn
		public DateTime? IntervalBase { get; set; } // IntervalBase
		public int? SyncCount { get; set; } // SyncCount

		public virtual MachineActivation MachineActivation { get; set; }

		public UserRegistration()
		{
		}
	}

}

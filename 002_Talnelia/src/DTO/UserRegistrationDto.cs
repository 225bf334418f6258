/*
 * Holds one user registration as settable properties: the ids that tie it to an activation, a
 * license and a product, the user's details, and licence timing.
 */
namespace Talnelia.Licensing.DTO {
    /// <summary>
    /// Data transfer object for user registration
    /// </summary>
    public class UserRegistrationDto : IUserRegistrationDto {
        public UserRegistrationDto() {

        }
        public int RegistrationId { get; set; }
        public int ActivationId { get; set; }
        public int LicenseId { get; set; }
        public int ProductId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public string Email { get; set; }
        public string MachineUserName { get; set; }
        /// <summary>
        /// The registration time and expiry date are kept as strings, so any parsing into dates is
        /// left to callers.
        /// </summary>
        public string RegistrationTime { get; set; }
        public string ExpiryDate { get; set; }
        public int Interval { get; set; }
        public string IntervalBase { get; set; }
        public string CustomData { get; set; }
        public string LicenseKey { get; set; }
    }
}

/*
 * Declares the contract of a licensing core: reading, saving and deleting activation and
 * registration data on disk, checking their signatures against a public key and against the
 * current system, holding an API address and HttpClient, and deriving a LicenseStatus. The results
 * of those checks live in settable flags such as ActivationDataOnDiskIsValid and
 * LicenseKeyValuesDiffer, beside the loaded DTOs. IStatusChecker pairs an ILicenseCore with the
 * same SetLicenseStatusAsync signature.
 */
using Talnelia.Licensing.DTO;
using Talnelia.Licensing.Classes;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using LicenseStatus = Talnelia.Licensing.Classes.
    LicenseCoreBase.LicenseStatus;

namespace Talnelia.Licensing
{
    /// <summary>
    /// The ILicenseCore interface is what is used to define all the status checks, 
    /// required properties, and methods that the system must have in order to perform
    /// properly.
    /// </summary>
    public interface ILicenseCore
    {
        Task ApiCallIntervalStatusAsync();
        /// <summary>
        /// The name, email and title parameters each default to "n/a" when a caller passes only the
        /// activation.
        /// </summary>
        IUserRegistrationDto CreateUserRegistrationDto(
            IActivationDto dto1,
            string firstName = "n/a",
            string lastName = "n/a",
            string email = "n/a",
            string title = "n/a");
        bool DeleteRegistrationOnDisk();
        string DisplayExceptionMessage(string errorMessage);
        IActivationDto GetActivationFromDisk();
        HttpClient GetClient(string address);
        DateTime GetDateTimeFromString(string dateString);
        string GetNameOfEnumValue<T>(int value);
        IRegistrationDto GetRegistrationFromDisk();
        IUserRegistrationDto GetUserRegistrationFromBase64String(string jsonBase64RegistrationString);
        /// <summary>
        /// Returns a plain Task, so unlike SetLicenseStatusAsync the caller gets no LicenseStatus
        /// back from it.
        /// </summary>
        Task PerformStatusAction(bool messageDialog = false, bool user = true);
        bool SaveActivationDataToDisk(IActivationDto dto);
        bool SaveRegistrationDataToDisk(RegistrationDto dto);
        bool SaveRegistrationJsonToDisk(string rawJson);
        /// <summary>
        /// The two flags are independent, so one raw JSON string can be marked as activation,
        /// registration, both or neither.
        /// </summary>
        bool SaveServerDataToDisk(string rawJson, bool IsActivation, bool IsRegistration);
        Task<LicenseStatus> SetLicenseStatusAsync(bool allowRecursion = true, bool user = true);
        bool SetProductDescription();
        Task UpdateIntervalStatusAsync();
        string UserPromptMessage(LicenseCoreBase.UserPrompt prompt);
        bool ValidActivationExistsOnDisk(string publicKey);
        bool ValidRegistrationExistsOnDisk(string publicKey);
        bool ActivationHasValidSignature(IActivationDto activationDto, string publicKey);
        bool ActivationIsValidForThisSystem(IActivationDto activationDto);
        bool RegistrationHasValidSignature(IRegistrationDto registrationDto, string publicKey);
        bool RegistrationIsValidForThisSystem(IRegistrationDto registrationDto);
        /// <summary>
        /// LicenseKeyValuesDiffer is the matching property that can hold this comparison's result.
        /// </summary>
        bool LicenseKeysDiffer(IActivationDto activationDto, IRegistrationDto registrationDto);
        void StoreCustomDataInMemory();
        T DeserializeFromJson<T>(string json);
        string GetSystemData(string Key);
        string SerializeToJson<T>(T obj);

        /// <summary>
        /// Salt is get-only, while every other property here is settable by any holder of the
        /// interface.
        /// </summary>
        byte[] Salt { get; }
        string MachineDataHashString { get; set; }
        LicenseCoreBase.ControlState CurrentControlState { get; set; }
        LicenseCoreBase.LicenseStatus CurrentLicenseStatus { get; set; }
        DateTime ExpiryDate { get; set; }
        bool ActivationDataOnDiskIsValid { get; set; }
        bool ActivationIsValidOnThisSystem { get; set; }
        bool RegistrationDataOnDiskIsValid { get; set; }
        bool RegistrationIsValidOnThisSystem { get; set; }
        bool LicenseKeyValuesDiffer { get; set; }
        string ProductDescription { get; set; }
        int DaysRemaining { get; set; }
        string APIAddress { get; set; }
        string APIVersion { get; set; }
        HttpClient Client { get; set; }
        string Key { get; set; }
        string CustomData { get; set; }
        IActivationDto ActivationDto { get; set; }
        IRegistrationDto RegistrationDto { get; set; }
        IUserRegistrationDto UserRegistrationDto { get; set; }
        int IntervalSyncCount { get; set; }

    }

    /// <summary>
    /// Core is settable, so the checker and the core it works on are wired together from outside.
    /// </summary>
    public interface IStatusChecker
    {
        ILicenseCore Core { get; set; }
        Task<LicenseStatus> SetLicenseStatusAsync(bool allowRecursion = true, bool user = true);
    }
}

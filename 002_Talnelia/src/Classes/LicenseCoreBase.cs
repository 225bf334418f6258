/*
 * Holds the state and checks that license cores share: the status, control-state and user-prompt
 * enums, the server address and HTTP client, the key, and the activation and registration DTOs.
 * Signature checks pass the signed data, its signature and a public key to
 * Cryptography.DataIsValid. Binding to this system works in two ways. An activation must carry the
 * salted hash of the machine name, OS platform, processor count and key. A registration must name
 * the current "domain:user" in lower case. JSON goes through Newtonsoft.Json.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Talnelia.Licensing.DTO;
using Talnelia.Licensing.Factories;

namespace Talnelia.Licensing.Classes
{
    /// <summary>
    /// The state and the checks that every license core shares: status, signatures, machine data and JSON.
    /// </summary>
    public class LicenseCoreBase
    {
        #region Enumerations

        /// <summary>
        /// ValidLicense and Licensed share the value of IsRegisteredAndCurrent. Comparing with any
        /// one of them is the same test, and ToString of that value may print any of the three
        /// names.
        /// </summary>
        public enum LicenseStatus
        {
            NotSet,
            NotActivated,
            InvalidActivationOnDisk,
            InvalidActivationOnSystem,
            NotRegistered,
            InvalidRegistrationOnDisk,
            InvalidRegistrationOnSystem,
            IntervalCheckRequired,
            NearingExpiration,
            IsRegisteredAndCurrent,
            IsRegisteredButExpired,
            GettingLicenseDataFailed,
            BetaLicense,
            Testing,
            ValidLicense = IsRegisteredAndCurrent,
            Licensed = IsRegisteredAndCurrent
        }

        public enum ControlState
        {
            InProcess,
            Error,
            Success,
            TryConnectionAgain,
            ReadyForInput,
            ExpiredLicense
        }

        public enum UserPrompt
        {
            Activating,
            ActivationDataNotReceived,
            ActivationInvalidProductId,
            ActivationIsMissing,
            ActivationLimitReached,
            ActivationDataIsInvalidOnDisk,
            ActivationDataIsInvalidForSystem,
            ActivationSucceeded,
            CertificateIsInvalid,
            Connecting,
            ConnectionFailed,
            ConnectionSucceededActivation,
            ConnectionSucceededRegistration,
            ExistingRegistrationInfo,
            InternalServerError,
            IOActivationToDiskError,
            IOActivationFromDiskError,
            IOError,
            IORegistrationToDiskError,
            IORegistrationFromDiskError,
            LicenseHasExpired,
            LicenseKeyIsInvalid,
            NeedsInternetConnection,
            Registering,
            RegistrationDataIsInvalidOnDisk,
            RegistrationDataIsInvalidForSystem,
            RegistrationDataNotReceived,
            RegistrationSucceeded
        }

        #endregion

        #region Fields

        /// <summary>
        /// One fixed salt for all instances, so the same machine and key always hash to the same
        /// string.
        /// </summary>
        private static readonly byte[] _salt = Encoding.ASCII.GetBytes("Talnelia.Licensing");
        private string _machineDataHashString;

        #endregion

        #region Properties

        protected IDtoFactory DtoFactory { get; set; }
        protected int LicenseId { get; set; }
        protected int ProductId { get; set; }
        protected int ActivationId { get; set; }

        public byte[] Salt
        {
            get { return _salt; }
        }

        /// <summary>
        /// This machine's data (GetSystemData) hashed with the salt; an activation carries it as MachineData.
        /// </summary>
        public string MachineDataHashString
        {
            get
            {
                // Computed on first read and then cached. Key is read only at that moment, so
                // changing Key later does not change the hash. Setting the property to null makes
                // the next read compute it again.
                if (_machineDataHashString == null)
                    _machineDataHashString = Cryptography.GetByteArrayString(Cryptography.HashByteArrayWithSalt(Encoding.UTF8.GetBytes(GetSystemData(Key)), Salt));
                return _machineDataHashString;
            }
            set { _machineDataHashString = value; }
        }

        public ControlState CurrentControlState { get; set; }
        public LicenseStatus CurrentLicenseStatus { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool ActivationDataOnDiskIsValid { get; set; }
        public bool ActivationIsValidOnThisSystem { get; set; }
        public bool RegistrationDataOnDiskIsValid { get; set; }
        public bool RegistrationIsValidOnThisSystem { get; set; }
        public bool LicenseKeyValuesDiffer { get; set; }
        public string ProductDescription { get; set; }
        public int DaysRemaining { get; set; }
        public string APIAddress { get; set; }
        public string APIVersion { get; set; }
        public HttpClient Client { get; set; }
        public string Key { get; set; }
        public string CustomData { get; set; }
        public IActivationDto ActivationDto { get; set; }
        public IRegistrationDto RegistrationDto { get; set; }
        public IUserRegistrationDto UserRegistrationDto { get; set; }
        public int IntervalSyncCount { get; set; }

        #endregion

        #region Functions

        public bool ActivationHasValidSignature(IActivationDto activationDto, string publicKey)
        {
            return Cryptography.DataIsValid(activationDto.ActivationData, activationDto.Signature, publicKey);
        }

        public bool ActivationIsValidForThisSystem(IActivationDto activationDto)
        {
            // A missing Activation gives false rather than throwing.
            return activationDto.Activation != null && activationDto.Activation.MachineData == MachineDataHashString;
        }

        public bool RegistrationHasValidSignature(IRegistrationDto registrationDto, string publicKey)
        {
            return Cryptography.DataIsValid(registrationDto.RegistrationData, registrationDto.Signature, publicKey);
        }

        public bool RegistrationIsValidForThisSystem(IRegistrationDto registrationDto)
        {
            // For example, domain "CORP" and user "JSmith" give "corp:jsmith". Only trailing
            // whitespace is trimmed, and the stored name must match exactly.
            return registrationDto.Registration != null && registrationDto.Registration.MachineUserName ==
                string.Format("{0}:{1}", Environment.UserDomainName.TrimEnd(), Environment.UserName.TrimEnd()).ToLower();
        }

        public bool LicenseKeysDiffer(IActivationDto activationDto, IRegistrationDto registrationDto)
        {
            // Has no null checks, so both Activation and Registration must be present or this
            // throws NullReferenceException.
            return activationDto.Activation.LicenseKey != registrationDto.Registration.LicenseKey;
        }

        public void StoreCustomDataInMemory()
        {
            // Requires RegistrationDto and its Registration to be set. The stored custom data is
            // deciphered with the current Key.
            CustomData = Cryptography.DecipherCustomData(Key, RegistrationDto.Registration.CustomData);
        }

        public T DeserializeFromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public string SerializeToJson<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// The data that identifies this machine, tied to the given key.
        /// </summary>
        public string GetSystemData(string Key)
        {
            // For example, "PC01|Win32NT|8|ABC-123". The platform is written as its enum name.
            return string.Join("|", Environment.MachineName, Environment.OSVersion.Platform, Environment.ProcessorCount, Key);
        }

        protected IMachineActivationDto GetMachineActivationFromBase64String(string jsonBase64ActivationString)
        {
            try
            {
                string json = Cryptography.Base64(jsonBase64ActivationString, false, true, false);
                return DeserializeFromJson<MachineActivationDto>(json);
            }
            catch (Exception)
            {
                // Any failure, whether in decoding or in parsing the JSON, gives null, so callers
                // must check for it.
                return null;
            }
        }

        #endregion
    }
}

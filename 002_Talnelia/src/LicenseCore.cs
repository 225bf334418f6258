/*
 * Stores, reads, validates and deletes the licensing state of one product as JSON files named
 * content.lic: activations sit in a machine-wide folder under the common application data path,
 * registrations in a per-user folder under the application data path, and both folders are keyed
 * by ProductDescription, which must be set before either is used. Readers decode a Base64 payload
 * inside each file and copy its identifiers onto the shared base-class properties, while
 * validators only check the stored signature against a supplied public key. UserPromptMessage
 * turns each UserPrompt into user text and, as a side effect, sets CurrentControlState, so many
 * methods call it only for that state change. The status, interval-sync and dialog methods hand
 * work to StatusChecker, AutoRegistration, the License form or the HTTP API, and write server
 * responses back to the same registration file.
 */
using Talnelia.Licensing.Classes;
using Talnelia.Licensing.DTO;
using Talnelia.Licensing.Factories;
using Talnelia.Licensing.Forms;
using Unity;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Talnelia.Licensing
{
    public class LicenseCore : LicenseCoreBase, ILicenseCore
    {
        #region Dialog and controls

        /// <summary>
        /// Built once on first access, so the message text reflects DaysRemaining and ExpiryDate at
        /// that moment and never refreshes for later changes.
        /// </summary>
        private LicenseMessage _licenseMessageView;
        private LicenseMessage _LicenseMessageView
        {
            get
            {
                if (_licenseMessageView == null)
                {
                    string messageResult = string.Empty;
                    // The message depends on DaysRemaining: 0 gives the expired text, 1 to 10 give
                    // the countdown (5 gives "Your license expires within (5) days"), a negative
                    // value gives the expiry date, and above 10 the message stays empty.
                    if (DaysRemaining == 0)
                    {
                        messageResult = string.Format("Your license {0} has expired", DaysRemaining);
                    }
                    if (DaysRemaining > 0)
                    {
                        if (DaysRemaining <= 10)
                        {
                            messageResult = string.Format("Your license expires within ({0}) days", DaysRemaining);
                        }
                    }
                    if (DaysRemaining < 0)
                        messageResult = string.Format("Your license expired on {0}", ExpiryDate.ToShortDateString());

                    _licenseMessageView = new LicenseMessage(ProductDescription, messageResult);
                }

                return _licenseMessageView;
            }
        }
        /// <summary>
        /// Lazily created license form that shares this instance plus the current Key, API address
        /// and version, captured when it is first built.
        /// </summary>
        private License _licenseView;
        private License _LicenseView
        {
            get
            {
                if (_licenseView == null)
                {
                    _licenseView = new License(ProductDescription, Key, this, APIAddress, APIVersion);
                }

                return _licenseView;
            }
        }

        /// <summary>
        /// Lazily created helper used by PerformStatusAction when no user is present; it receives
        /// this instance and the current Client, so Client should be set before first use.
        /// </summary>
        private AutoRegistration _autoRegistration;
        private AutoRegistration _AutoRegistration
        {
            get
            {
                if (_autoRegistration == null)
                {
                    _autoRegistration = new AutoRegistration(this, APIVersion, APIAddress, Key, Client);
                }
                return _autoRegistration;
            }
        }
        #endregion

        #region

        /// <summary>
        /// Unity picks this constructor when it resolves the class; the other constructors leave
        /// DtoFactory unset.
        /// </summary>
        [InjectionConstructor]
        public LicenseCore(IDtoFactory dtoFactory)
        {
            DtoFactory = dtoFactory;
        }
        #endregion
        #region constructors

        public LicenseCore()
        {
        }

        /// <summary>
        /// Sets the product description that both storage folders and every disk method rely on.
        /// </summary>
        public LicenseCore(string productDescription)
        {
            ProductDescription = productDescription;
        }
        #endregion

        #region Disk Activation
        /// <summary>
        /// Activation json to disk
        /// </summary>
        public bool SaveActivationDataToDisk(IActivationDto dto)
        {
            // Any failure, including a dto that is not an ActivationDto (the cast throws) or an
            // unset ProductDescription, is caught and gives false; the prompt call only sets the
            // error control state.
            try
            {
                // File.CreateText creates or overwrites the machine-wide activation file, so an
                // earlier activation is replaced.
                using (StreamWriter w = File.CreateText(Path.Combine(GetLicenseInformationDirectory_LocalMachine(true).FullName, "content.lic")))
                {
                    string activationJson = SerializeToJson((ActivationDto)dto);
                    w.Write(activationJson);
                }
                return true;
            }
            catch (Exception)
            {
                string message = UserPromptMessage(UserPrompt.IOActivationFromDiskError);
                return false;
            }
        }

        /// <summary>
        /// Activation from disk
        /// </summary>
        public IActivationDto GetActivationFromDisk()
        {
            try
            {
                // A missing folder returns null before any read; a missing file inside an existing
                // folder raises FileNotFoundException, which is an IOException and also ends in
                // null.
                DirectoryInfo directory = GetLicenseInformationDirectory_LocalMachine(false);
                if (!directory.Exists)
                    return null;
                using (StreamReader r = File.OpenText(Path.Combine(directory.FullName, "content.lic")))
                {
                    var json = r.ReadToEnd();

                    // The outer JSON holds the Base64 activation payload; it is decoded and
                    // attached so callers get the identifiers without decoding again.
                    IActivationDto dto = DeserializeFromJson<ActivationDto>(json);
                    IMachineActivationDto machineActivationDto = GetMachineActivationFromBase64String(dto.ActivationData);
                    dto.Activation = machineActivationDto;
                    if (dto != null)
                    {
                        // Copies the decoded identifiers and product description onto this
                        // instance, so later API and registration calls use the values from disk.
                        LicenseId = machineActivationDto.LicenseId;
                        ProductId = machineActivationDto.ProductId;
                        ActivationId = machineActivationDto.ActivationId;
                        ProductDescription = machineActivationDto.ProductDescription;
                        return dto;
                    }
                }
            }
            catch (IOException)
            {
                var mesage = UserPromptMessage(UserPrompt.IORegistrationFromDiskError);
            }
            return null;
        }

        #endregion

        #region Disk Registration
        /// <summary>
        /// Serializes the registration and overwrites the per-user content.lic; only IOException is
        /// turned into false.
        /// </summary>
        public bool SaveRegistrationDataToDisk(RegistrationDto dto)
        {
            try
            {
                using (StreamWriter w = File.CreateText(Path.Combine(GetRegistrationInformationDirectory(true).FullName, "content.lic")))
                {
                    string serialized = SerializeToJson(dto);
                    w.Write(serialized);
                }
                return true;
            }
            catch (IOException)
            {
                string message = UserPromptMessage(UserPrompt.IORegistrationToDiskError);
                return false;
            }
        }

        /// <summary>
        /// Writes raw server JSON unchanged; the flags choose the folder, and when both are true
        /// the registration folder wins because it is assigned second.
        /// </summary>
        public bool SaveServerDataToDisk(string rawJson, bool IsActivation, bool IsRegistration)
        {
            try
            {
                DirectoryInfo directory = null;
                if (IsActivation)
                    directory = GetLicenseInformationDirectory_LocalMachine(true);
                if (IsRegistration)
                    directory = GetRegistrationInformationDirectory(true);
                string path = string.Empty;
                // With neither flag set no folder is chosen and the method returns false without
                // writing.
                if (directory != null)
                    path = Path.Combine(directory.FullName, "content.lic");
                else
                    return false;

                using (StreamWriter w = File.CreateText(path))
                {
                    w.Write(rawJson);
                }
                return true;
            }
            catch (IOException)
            {
                UserPromptMessage(UserPrompt.IORegistrationToDiskError);
                return false;
            }
        }

        /// <summary>
        /// Registration from disk
        /// </summary>
        public IRegistrationDto GetRegistrationFromDisk()
        {
            // Unlike the activation reader, this checks that the file exists and catches every
            // exception type, so a bad payload or unset ProductDescription also yields null.
            try
            {
                DirectoryInfo directory = GetRegistrationInformationDirectory(false);
                if (!directory.Exists)
                    return null;
                string path = Path.Combine(directory.FullName, "content.lic");
                if (!File.Exists(path))
                    return null;
                using (StreamReader r = File.OpenText(path))
                {
                    var json = r.ReadToEnd();
                    IRegistrationDto dto = DeserializeFromJson<RegistrationDto>(json);
                    IUserRegistrationDto userRegistration = GetUserRegistrationFromBase64String(dto.RegistrationData);
                    dto.Registration = userRegistration;
                    // The dto is returned only when the Base64 registration payload decoded into a
                    // user registration; otherwise the method falls through to null.
                    if (dto != null)
                        if (userRegistration != null)
                        {
                            return dto;
                        }
                }
            }
            catch (Exception)
            {
                var mesage = UserPromptMessage(UserPrompt.IORegistrationFromDiskError);
            }
            return null;
        }


        /// <summary>
        /// Same target file as SaveRegistrationDataToDisk, but the caller's JSON text is written as
        /// given.
        /// </summary>
        public bool SaveRegistrationJsonToDisk(string rawJson)
        {
            try
            {
                using (StreamWriter w = File.CreateText(Path.Combine(GetRegistrationInformationDirectory(true).FullName, "content.lic")))
                {
                    w.Write(rawJson);
                }
                return true;
            }
            catch (IOException)
            {
                string message = UserPromptMessage(UserPrompt.IORegistrationToDiskError);
                return false;
            }
        }

        /// <summary>
        /// Validity here means only that the stored activation passes the signature check with
        /// publicKey; expiry and the machine are not examined.
        /// </summary>
        public bool ValidActivationExistsOnDisk(string publicKey)
        {
            try
            {
                DirectoryInfo directory = GetLicenseInformationDirectory_LocalMachine(false);
                if (!directory.Exists)
                    return false;
                using (StreamReader r = File.OpenText(Path.Combine(directory.FullName, "content.lic")))
                {
                    try
                    {
                        var json = r.ReadToEnd();
                        IActivationDto dto = DeserializeFromJson<ActivationDto>(json);
                        // A null result from deserialization skips the check and ends in false at
                        // the bottom of the method.
                        if (dto != null)
                        {
                            bool isValid = ActivationHasValidSignature(dto, publicKey);
                            if (!isValid)
                            {
                                // An invalid signature sets the error control state through the
                                // prompt call before returning false.
                                string message = UserPromptMessage(UserPrompt.ActivationDataIsInvalidOnDisk);
                                return false;
                            }
                            return true;
                        }
                    }
                    catch (IOException)
                    {
                        UserPromptMessage(UserPrompt.IOActivationFromDiskError);
                        return false;
                    }
                }
            }
            catch (IOException)
            {
                var mesage = UserPromptMessage(UserPrompt.IOActivationFromDiskError);
            }
            return false;
        }
        /// <summary>
        /// Mirrors ValidActivationExistsOnDisk for the per-user registration file, returning true
        /// only when its signature checks out with publicKey.
        /// </summary>
        public bool ValidRegistrationExistsOnDisk(string publicKey)
        {
            try
            {
                DirectoryInfo directory = GetRegistrationInformationDirectory(false);
                if (!directory.Exists)
                    return false;
                using (StreamReader r = File.OpenText(Path.Combine(directory.FullName, "content.lic")))
                {
                    try
                    {
                        var json = r.ReadToEnd();

                        RegistrationDto dto = DeserializeFromJson<RegistrationDto>(json);
                        if (dto != null)
                        {
                            bool isValid = RegistrationHasValidSignature(dto, publicKey);
                            if (!isValid)
                            {
                                UserPromptMessage(UserPrompt.RegistrationDataIsInvalidOnDisk);
                                return false;
                            }
                            return true;
                        }
                    }
                    catch (IOException)
                    {
                        var message = UserPromptMessage(UserPrompt.IORegistrationFromDiskError);
                        return false;
                    }
                }
            }
            catch (IOException)
            {
                UserPromptMessage(UserPrompt.IORegistrationFromDiskError);
            }
            return false;
        }

        #endregion

        #region Directory Information
        /// <summary>
        /// Registration information
        /// </summary>
        /// <param name="create"></param>
        /// <returns></returns>
        private DirectoryInfo GetRegistrationInformationDirectory(bool create)
        {
            // Throws before the try, so this exception is not turned into a null result here.
            if (string.IsNullOrEmpty(ProductDescription))
                throw new MissingFieldException("You must set the product description to obtain registration");
            DirectoryInfo directory = null;
            try
            {
                directory = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talnelia", ProductDescription));
                var mes = UserPromptMessage(UserPrompt.ExistingRegistrationInfo);
                if (create)
                {
                    if (!directory.Exists)
                    {
                        DirectoryInfo d = Directory.CreateDirectory(directory.FullName);
                    }
                }
            }
            catch (IOException)
            {
                string message = UserPromptMessage(UserPrompt.IOError);
                return null;
            }
            return directory;
        }
        /// <summary>
        /// License Information
        /// </summary>
        /// <param name="create"></param>
        /// <returns></returns>
        private DirectoryInfo GetLicenseInformationDirectory_LocalMachine(bool create)
        {
            if (string.IsNullOrEmpty(ProductDescription))
                throw new MissingFieldException("You must set the product description to obtain registration");
            DirectoryInfo directory = null;
            try
            {
                directory = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talnelia", ProductDescription));
                if (create)
                {
                    if (!directory.Exists)
                    {
                        DirectoryInfo d = Directory.CreateDirectory(directory.FullName);
                    }
                }
            }
            catch (IOException)
            {
                string message = UserPromptMessage(UserPrompt.IOError);
                return null;
            }
            return directory;
        }
        #endregion

        #region Status
        /// <summary>
        /// Check if we can reg or not. Called with intent to update
        /// </summary>
        /// <returns></returns>
        public async Task<LicenseCoreBase.LicenseStatus> SetLicenseStatusAsync(bool allowRecursion = true, bool user = true)
        {
            return await ((IStatusChecker)new StatusChecker(this)).SetLicenseStatusAsync(allowRecursion, user).ConfigureAwait(false);
        }
        /// <summary>
        /// Contacts the server only when a registration is loaded and its IntervalBase plus one day
        /// is earlier than now; an unparsable IntervalBase becomes DateTime.MinValue and so always
        /// triggers the call.
        /// </summary>
        public async Task UpdateIntervalStatusAsync()
        {
            if (RegistrationDto != null)
            {
                DateTime intervalBase = GetDateTimeFromString(RegistrationDto.Registration.IntervalBase);
                if (intervalBase.AddDays(1) < DateTime.Now)
                {
                    await ApiCallIntervalStatusAsync().ConfigureAwait(false);
                }
            }
            // Incremented on every call, whether or not the server was contacted.
            IntervalSyncCount++;
        }
        #endregion

        #region Utility
        /// <summary>
        /// Parses with Convert.ToDateTime under the current culture and returns default(DateTime),
        /// that is DateTime.MinValue, for any failure instead of throwing.
        /// </summary>
        public DateTime GetDateTimeFromString(string dateString)
        {
            DateTime result = default(DateTime);
            try
            {
                result = Convert.ToDateTime(dateString);
                return result;
            }
            catch (FormatException)
            {
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }
        /// <summary>
        /// Creates Client
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public HttpClient GetClient(string address)
        {
            try
            {
                // An unset APIVersion is set to "1_0" on the instance itself, so later calls and
                // the forms see that value too.
                if (string.IsNullOrEmpty(APIVersion))
                    APIVersion = string.IsNullOrEmpty(APIVersion) ? "1_0" : APIVersion;
                var result = new HttpClient
                {
                    BaseAddress = new Uri(address),
                };
                result.DefaultRequestHeaders.Accept.Clear();
                // Requests allow 120 seconds, and each carries the API version header and asks for
                // JSON responses.
                result.Timeout = TimeSpan.FromSeconds(120);
                result.DefaultRequestHeaders.Add("Talnelia-Api-Version", APIVersion);
                result.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// If call to license manager fails, check activation file for correct productDescription
        /// </summary>
        /// <returns></returns>
        public bool SetProductDescription()
        {
            try
            {
                DirectoryInfo pathLocalMachine = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talnelia"));

                foreach (var productFolder in pathLocalMachine.GetDirectories().ToList())
                {
                    foreach (var file in productFolder.GetFiles().ToList())
                    {
                        if (file.Name == "content.lic")
                        {
                            using (StreamReader r = File.OpenText(file.FullName))
                            {
                                try
                                {
                                    var json = r.ReadToEnd();
                                    // ActivationDto is assigned for each file read, so after a
                                    // scan with no match it holds the last file parsed.
                                    ActivationDto = DeserializeFromJson<ActivationDto>(json);
                                    IMachineActivationDto machineActivationDto = GetMachineActivationFromBase64String(ActivationDto.ActivationData);
                                    bool validDataSource = Cryptography.DataIsValid(ActivationDto.ActivationData, ActivationDto.Signature, Key);
                                    if (validDataSource)
                                    {
                                        ProductDescription = machineActivationDto.ProductDescription;
                                        return true;
                                    }

                                }
                                catch (IOException)
                                {
                                    var message = UserPromptMessage(UserPrompt.IOError);
                                }
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Each known prompt sets CurrentControlState before returning its text, so the forms can
        /// change state from the prompt alone; an unlisted prompt returns an empty string and
        /// leaves the state unchanged.
        /// </summary>
        public string UserPromptMessage(UserPrompt prompt)
        {
            switch (prompt)
            {
                case UserPrompt.Activating:
                    CurrentControlState = ControlState.InProcess;
                    return "Activating License";

                case UserPrompt.ActivationDataNotReceived:
                    CurrentControlState = ControlState.Error;
                    return "Activation failed to communicate with Talnelia. Please contact support@vendor.example for technical support";

                case UserPrompt.ActivationInvalidProductId:
                    CurrentControlState = ControlState.Error;
                    return "Invalid Product Identifier";

                case UserPrompt.ActivationIsMissing:
                    CurrentControlState = ControlState.Error;
                    return "No license found." + Environment.NewLine + "Please contact support@vendor.example for technical support and information to purchase";

                case UserPrompt.ActivationLimitReached:
                    CurrentControlState = ControlState.Error;
                    return "License activation limit reached" + Environment.NewLine + "Please contact support@vendor.example for technical support";

                case UserPrompt.ActivationDataIsInvalidOnDisk:
                    CurrentControlState = ControlState.Error;
                    return "License information is invalid" + Environment.NewLine + "Please contact support@vendor.example for technical support";

                case UserPrompt.ActivationDataIsInvalidForSystem:
                    CurrentControlState = ControlState.Error;
                    return "License is not activated on this machine" + Environment.NewLine + "Please contact support@vendor.example for technical support";

                case UserPrompt.ActivationSucceeded:
                    CurrentControlState = ControlState.Success;
                    return "Congratulations! License activated." + Environment.NewLine + "Registration will start automatically" + Environment.NewLine + "Please contact support@vendor.example for technical support";

                case UserPrompt.CertificateIsInvalid:
                    CurrentControlState = ControlState.Error;
                    return "Invalid Server Response" + Environment.NewLine + "Please ensure time is set correctly";

                case UserPrompt.Connecting:
                    CurrentControlState = ControlState.InProcess;
                    return "Connecting to Server";

                case UserPrompt.ConnectionFailed:
                    // Connection problems move to TryConnectionAgain rather than Error, so the
                    // user can retry.
                    CurrentControlState = ControlState.TryConnectionAgain;
                    return "Connection Failed" + Environment.NewLine + "Data not received.";

                case UserPrompt.ConnectionSucceededActivation:
                    CurrentControlState = ControlState.ReadyForInput;
                    return "Connection succeeded" + Environment.NewLine + "Please enter license key & details" + Environment.NewLine + "Key Ex. XXXX-XXXX-XXXX-XXXX";

                case UserPrompt.ConnectionSucceededRegistration:
                    CurrentControlState = ControlState.ReadyForInput;
                    return "Connection succeeded" + Environment.NewLine + "Please enter registration details" + Environment.NewLine + "Email address is mandatory";

                case UserPrompt.ExistingRegistrationInfo:
                    CurrentControlState = ControlState.Success;
                    return "License is valid" + Environment.NewLine + "License expiration date is: " + ExpiryDate.ToShortDateString();

                case UserPrompt.InternalServerError:
                    CurrentControlState = ControlState.Error;
                    return "Internal Server Error. Please contact support@vendor.example for technical support";

                case UserPrompt.IOActivationToDiskError:
                    CurrentControlState = ControlState.Error;
                    return "Failed to save license information, error code: 0E04. Please contact support@vendor.example for technical support";

                case UserPrompt.IOActivationFromDiskError:
                    CurrentControlState = ControlState.Error;
                    return "Failed to retrieve license information, error code: 0E05. Please contact support@vendor.example for technical support";

                case UserPrompt.IOError:
                    CurrentControlState = ControlState.Error;
                    return "Failed to save server information, error code: 0E01. Please contact support@vendor.example for technical support";

                case UserPrompt.IORegistrationToDiskError:
                    CurrentControlState = ControlState.Error;
                    return "Failed to save registration, error code: 0E02. Please contact support@vendor.example for technical support";

                case UserPrompt.IORegistrationFromDiskError:
                    CurrentControlState = ControlState.Error;
                    return "Failed to retrieve registration, error code: 0E03. Please contact support@vendor.example for technical support";

                case UserPrompt.LicenseHasExpired:
                    CurrentControlState = ControlState.ExpiredLicense;
                    return "This Talnelia product has expired on " + ExpiryDate.ToShortDateString() + Environment.NewLine + "Please contact support@vendor.example for information to purchase a valid license.";

                case UserPrompt.LicenseKeyIsInvalid:
                    // An invalid key returns to ReadyForInput so the user can type the key again.
                    CurrentControlState = ControlState.ReadyForInput;
                    return "License verification failed" + Environment.NewLine + "Please ensure that the license key is valid";

                case UserPrompt.NeedsInternetConnection:
                    CurrentControlState = ControlState.TryConnectionAgain;
                    return "Active internet connection is required" + Environment.NewLine + "1. Try Connecting Again" + Environment.NewLine + "2. Close form and start over";

                case UserPrompt.Registering:
                    CurrentControlState = ControlState.InProcess;
                    return "Registering License...";

                case UserPrompt.RegistrationDataIsInvalidOnDisk:
                    CurrentControlState = ControlState.Error;
                    return "Registration information is invalid" + Environment.NewLine + "Please contact support@vendor.example for technical support";

                case UserPrompt.RegistrationDataIsInvalidForSystem:
                    CurrentControlState = ControlState.Error;
                    return "Registration is not valid on this machine" + Environment.NewLine + "Please contact support@vendor.example for technical support";

                case UserPrompt.RegistrationDataNotReceived:
                    CurrentControlState = ControlState.Error;
                    return "Failed to communicate with Talnelia. Please contact support@vendor.example for technical support";

                case UserPrompt.RegistrationSucceeded:
                    CurrentControlState = ControlState.Success;
                    return "Congratulations! License registered" + Environment.NewLine + "Thank you for registering with Talnelia & joining our mailing list. License product description: " + ProductDescription +
                        Environment.NewLine + "Please contact support@vendor.example for technical support";

                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Always sets the error control state and wraps errorMessage in a fixed support text with
        /// code V0.
        /// </summary>
        public string DisplayExceptionMessage(string errorMessage)
        {
            CurrentControlState = ControlState.Error;

            return "Error verifying license with Talnelia Title" + Environment.NewLine +
                "Please contact support@vendor.example for technical support. Error Message: " + errorMessage + Environment.NewLine +
            "Code: V0";
        }
        /// <summary>
        /// Returns the enum member name for value, or null when T has no member with that value.
        /// </summary>
        public string GetNameOfEnumValue<T>(int value)
        {
            return Enum.GetName(typeof(T), value);
        }
        /// <summary>
        /// Decodes the Base64 payload with Cryptography.Base64 and deserializes it; any failure
        /// returns null, which the disk reader treats as no registration.
        /// </summary>
        public IUserRegistrationDto GetUserRegistrationFromBase64String(string jsonBase64RegistrationString)
        {
            try
            {
                string json = Cryptography.Base64(jsonBase64RegistrationString, false, true, false);
                return DeserializeFromJson<UserRegistrationDto>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null unless dto1 and its decoded Activation are present; the personal fields
        /// default to "n/a", and a null passed explicitly would throw inside CleanseInput.
        /// </summary>
        public IUserRegistrationDto CreateUserRegistrationDto(IActivationDto dto1, string firstName = "n/a", string lastName = "n/a", string email = "n/a", string title = "n/a"
            )
        {
            if (dto1 != null)
            {
                IMachineActivationDto dto = dto1.Activation;
                if (dto != null)
                {
                    firstName = CleanseInput(firstName);
                    lastName = CleanseInput(lastName);
                    email = CleanseInput(email);
                    title = CleanseInput(title);

                    // MachineUserName is "domain:user" in lower case, so domain WORK and user
                    // Admin give "work:admin".
                    var d = new UserRegistrationDto
                    {
                        ActivationId = dto.ActivationId,
                        LicenseId = dto.LicenseId,
                        ProductId = dto.ProductId,
                        FirstName = firstName,
                        LastName = lastName,
                        Email = email,
                        Title = title,
                        MachineUserName = string.Format("{0}:{1}", Environment.UserDomainName.TrimEnd(), Environment.UserName.TrimEnd()).ToLower()

                    };
                    // RegistrationTime and IntervalBase take the same formatted local time, so the
                    // next interval sync falls due one day after registration.
                    d.RegistrationTime = DateTime.Now.ToString("MM/dd/yy H:mm:ss");
                    d.IntervalBase = DateTime.Now.ToString("MM/dd/yy H:mm:ss");
                    d.LicenseKey = dto.LicenseKey;
                    return d;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Removes every "|", "[" and "]" from the text, so "a[b]|c" becomes "abc"; the argument
        /// must not be null.
        /// </summary>
        private string CleanseInput(string currentResult)
        {
            currentResult = currentResult.Replace("|", string.Empty);
            currentResult = currentResult.Replace("[", string.Empty);
            currentResult = currentResult.Replace("]", string.Empty);
            return currentResult;
        }
        public async Task ApiCallIntervalStatusAsync()
        {
            try
            {
                // Reads the loaded registration's four identifiers, so RegistrationDto and its
                // Registration must be set; if they are not, the exception is swallowed below.
                int registrationId = RegistrationDto.Registration.RegistrationId;
                int activationId = RegistrationDto.Registration.ActivationId;
                int licenseId = RegistrationDto.Registration.LicenseId;
                int productId = RegistrationDto.Registration.ProductId;

                // The identifiers form the path in the order registration, activation, license,
                // product; ids 7, 3, 2 and 1 give /api/interval-status/create/7/3/2/1.
                string requestUri = string.Format("/api/interval-status/create/{0}/{1}/{2}/{3}", registrationId, activationId, licenseId, productId);
                var response = await Client.GetAsync(requestUri).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var Result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    RegistrationDto dto = DeserializeFromJson<RegistrationDto>(Result);
                    if (dto != null)
                    {
                        // The raw response text is saved rather than the parsed dto, so the file
                        // keeps exactly what the server sent, signature included.
                        bool functionResult = SaveRegistrationJsonToDisk(Result);
                    }
                    return;
                }
                else
                {
                    // A non-success status only sets the error control state; the message text is
                    // not shown here.
                    var msg = DisplayExceptionMessage(response.ReasonPhrase);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// For InitializeCorePropertiesAsync() !
        /// </summary>
        /// <param name="messageDialog"></param>
        /// <returns></returns>
        public async Task PerformStatusAction(bool messageDialog = false, bool user = true)
        {
            if (user && !messageDialog)
            {
                DialogResult result = _LicenseView.ShowDialog();
            }
            else if (user && messageDialog)
            {
                DialogResult result = _LicenseMessageView.ShowDialog();
            }
            else if (!user)
            {
                await _AutoRegistration.InitializeCorePropertiesAsync().ConfigureAwait(false);
                return;
            }
        }

        /// <summary>
        /// Returns true when the folder exists, whether or not a file was there to delete, and
        /// false when the folder is missing or an IOException occurs.
        /// </summary>
        public bool DeleteRegistrationOnDisk()
        {
            try
            {
                DirectoryInfo directory = GetRegistrationInformationDirectory(false);
                if (!directory.Exists)
                    return false;
                FileInfo fi = new FileInfo(Path.Combine(directory.FullName, "content.lic"));
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            catch (IOException)
            {
                var mesage = UserPromptMessage(UserPrompt.IORegistrationFromDiskError);
                return false;
            }
            return true;
        }
        #endregion

    }
}

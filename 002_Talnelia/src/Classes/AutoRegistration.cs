#region Namespaces

using System;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using Talnelia.Licensing.DTO;
using Modules.Exceptions.V3;


#endregion Namespaces

namespace Talnelia.Licensing.Classes
{
    /// <summary>
    /// An Automatic Registration object utilises an APIAddress to register a system
    /// It uses the classes methods found in the LicenseCore logic class using the async methods provided with .NET 4
    /// </summary>
    public class AutoRegistration
    {

        /// <summary>
        /// Initializes a new instance of the AutoRegistration object
        /// </summary>
        /// <param name="core">The reference to object containing the logic of the license enforcement system</param>
        /// <param name="apiVersion">The API version</param>
        /// <param name="apiAddress">The address of the licensing logic</param>
        /// <param name="publicKey">The Private Key used for encryption for the communication of the client and server</param>
        /// <param name="client">The Microsoft HTTP Client Service object</param>
        public AutoRegistration(LicenseCore core, string apiVersion, string apiAddress, string publicKey, HttpClient client)
        {
            // Key is the value later passed to ValidRegistrationExistsOnDisk when the saved
            // registration is checked.
            Core = core;
            ApiVersion = apiVersion;
            APIAddress = apiAddress;
            Key = publicKey;
            Client = client;
        }
        private RegistrationDto RegistrationDto { get; set; }

        /// <summary>
        /// Gets the response color for successful communication with the license service
        /// </summary>
        private Color ResponseColorSuccess
        {
            get
            {
                return _responseColorSuccess;
            }
        }
        /// <summary>
        /// Every result is returned to the UI as a (message, colour) pair: black marks success and
        /// dark red marks any failure.
        /// </summary>
        private readonly Color _responseColorSuccess = Color.Black;

        /// <summary>
        /// Gets the response color of communication errors with the license service
        /// </summary>
        private Color ResponseColorError
        {
            get
            {
                return _responseColorError;
            }
        }
        private readonly Color _responseColorError = Color.DarkRed;

        #region Properties

        /// <summary>
        /// Gets or sets a description that can be used to link with the API and Registration service.
        /// </summary>
        /// <value>
        /// A description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the API version.
        /// </summary>
        /// <value>
        /// The API version.
        /// </value>
        public string ApiVersion { get; set; }

        /// <summary>
        /// Gets or sets the Private Key to be used for communication encryption between the UI and the licensing Logic
        /// </summary>
        /// <value>
        /// A Key
        /// </value>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the address of the Licensing Logic API
        /// </summary>
        /// <value>
        /// A URI string
        /// </value>
        public string APIAddress { get; set; }

        /// <summary>
        /// Gets or sets the reference to object containing the logic of the license enforcement system.
        /// </summary>
        /// <value>
        /// The reference to the LicenseCore logic object instance
        /// </value>
        public LicenseCore Core { get; set; }

        /// <summary>
        /// Gets or sets the expiry date of the registration.
        /// </summary>
        /// <value>
        /// The expiry date.
        /// </value>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the system has a valid registration data present on disk.
        /// </summary>
        /// <value>
        ///   <c>true</c> if registration data is valid; otherwise, <c>false</c>.
        /// </value>
        public bool RegistrationDataOnDiskIsValid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a valid registration exists on disk
        /// </summary>
        /// <value>
        ///   <c>true</c> if activation data is valid; otherwise, <c>false</c>.
        /// </value>
        public bool ActivationDataOnDiskIsValid { get; set; }

        /// <summary>
        /// Gets or sets the interval base.
        /// </summary>
        /// <value>
        /// The interval base.
        /// </value>
        public DateTime IntervalBase { get; set; }


        /// <summary>
        /// Gets or sets a value indicating check interval is passed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if interval isn't passed; otherwise, <c>false</c>.
        /// </value>
        public bool IntervalIsCurrent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether there is a response from the license service.
        /// </summary>
        /// <value>
        ///   <c>true</c> if connected to the license service; otherwise, <c>false</c>.
        /// </value>
        public bool ConnectedToServer { get; set; }

        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string StatusMessage { get; set; }


        /// <summary>
        /// Gets or sets the HTTP client object.
        /// </summary>
        /// <value>
        /// The HTTP client object.
        /// </value>
        public HttpClient Client { get; set; }
        #endregion

        #region Public Method(s)

        /// <summary>
        /// Initializes core registration/activation properties on disk, intervals, trial validity etc.
        /// </summary>
        /// <exception cref="FatalErrorException"></exception>
        /// <exception cref="LicensingException"></exception>
        public async Task InitializeCorePropertiesAsync()
        {
            // Any failure, including a FatalErrorException thrown by ConfirmRegistrationAsync, is
            // wrapped in a new FatalErrorException, so callers may see nested errors.
            try
            {
                // Because of ConfigureAwait(false), code after this await may run off the UI
                // thread, so callers that touch controls must marshal back.
                await ConfirmRegistrationAsync().ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                throw new FatalErrorException(ex, info: "An Error has occurred while acquiring the core licensing control properties.", displayMessage: "Please contact support.");
            }
        }

        /// <summary>
        /// Attempts a connection with the APIAddress.
        /// </summary>
        /// <returns>The response message as string</returns>
        public async Task<Tuple<string, Color>> CheckConnectionAsync()
        {
            try
            {
                // APIAddress is used exactly as given, for example "X" becomes
                // "X/api/licensing/routeCheck", so a trailing slash yields a double slash.
                var address = $"{APIAddress}/api/licensing/routeCheck";
                var response = await Client.GetAsync(address).ConfigureAwait(continueOnCapturedContext: false);
                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    var responseObject = Core.DeserializeFromJson<string>(result);
                    // Only this exact echo string counts as success. Any other body in a 2xx
                    // response is reported as ConnectionFailed.
                    return "ECHO_INIT_CONNECTTEST_ROUTECONFIRMED" == responseObject ?
                        new Tuple<string, Color>(Core.UserPromptMessage(LicenseCore.UserPrompt.ConnectionSucceededRegistration), ResponseColorSuccess) :
                        new Tuple<string, Color>(Core.UserPromptMessage(LicenseCore.UserPrompt.ConnectionFailed), ResponseColorError);
                }
                // For a non-success status, only the reason phrase reaches the user.
                return new Tuple<string, Color>(Core.DisplayExceptionMessage(response.ReasonPhrase), ResponseColorError);
            }
            catch (TaskCanceledException)
            {
                // HttpClient reports timeouts as TaskCanceledException. All three catches return
                // the same failure pair, so a failed check becomes a message instead of an
                // exception.
                return new Tuple<string, Color>(Core.UserPromptMessage(LicenseCore.UserPrompt.ConnectionFailed), ResponseColorError);
            }
            catch (HttpRequestException)
            {
                return new Tuple<string, Color>(Core.UserPromptMessage(LicenseCore.UserPrompt.ConnectionFailed), ResponseColorError);
            }
            catch (Exception)
            {
                return new Tuple<string, Color>(Core.UserPromptMessage(LicenseCore.UserPrompt.ConnectionFailed), ResponseColorError);
            }

        }

        /// <summary>
        /// Attempts a registration with the APIAddress through the use of HTTP Client service. The values for registration name, email address and company are gathered by the LicenseCore logic object's GetActivationFromDisk method.
        /// </summary>
        /// <returns>The registration response message as a string.</returns>
        public async Task RegisterAsync()
        {
            try
            {
                // With no activation on disk, or no DTO built from it, this returns without
                // contacting the server.
                var activationService = Core.GetActivationFromDisk();
                if (activationService != null)
                {
                    var registrationUserDetails = Core.CreateUserRegistrationDto(activationService, "Sample Registration Name", "Sample Email Address", "Sample Company", "Sample Department");
                    if (registrationUserDetails != null)
                        await RegisterAsync(registrationUserDetails).ConfigureAwait(continueOnCapturedContext: false);
                }

            }
            catch (Exception ex)
            {
                throw new FatalErrorException(ex, info: "An Error has occurred while trying to validate activation and registration data.", displayMessage: "Please contact support.");
            }
        }

        /// <summary>
        /// Registers the asynchronous.
        /// </summary>
        /// <param name="userRegistrationDto">The user registration Dto.</param>
        /// <returns></returns>
        public async Task<Tuple<string, Color>> RegisterAsync(IUserRegistrationDto userRegistrationDto)
        {
            try
            {
                var serialized = Core.SerializeToJson(userRegistrationDto);
                try
                {
                    // Encoding.Unicode sends the JSON as UTF-16 and marks the content charset as
                    // utf-16, so the server must accept that encoding.
                    var response = await Client.PostAsync($"{APIAddress}/api/licensing/register", new StringContent(serialized, System.Text.Encoding.Unicode, "application/json")).ConfigureAwait(continueOnCapturedContext: false);


                    if (response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                        RegistrationDto = Core.DeserializeFromJson<RegistrationDto>(result);

                        if (RegistrationDto != null)
                        {
                            var registrationIsInvalid = Core.SaveRegistrationDataToDisk(RegistrationDto);
                            var registrationIsValid = Core.ValidRegistrationExistsOnDisk(Key);

                            // Both calls must return true. A false from the save or from the
                            // read-back check with Key sets NotSet and reports a disk error.
                            if (!registrationIsInvalid || !registrationIsValid)
                            {
                                Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.NotSet;
                                var responseMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.IORegistrationToDiskError);
                                return new Tuple<string, Color>(responseMessage, ResponseColorError);
                            }

                            // This assumes RegistrationDto.Registration is present. If it is not,
                            // the exception reaches the outer catch and becomes a
                            // FatalErrorException.
                            ExpiryDate = Core.GetDateTimeFromString(RegistrationDto.Registration.ExpiryDate);
                            Core.ExpiryDate = ExpiryDate;

                            // Only dates are compared, using local time, so a registration that
                            // expires today still counts as current.
                            if (ExpiryDate.Date >= DateTime.Now.Date)
                            {
                                Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.IsRegisteredAndCurrent;
                                var responseMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.RegistrationSucceeded);
                                return new Tuple<string, Color>(responseMessage, ResponseColorSuccess);
                            }

                            Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.IsRegisteredButExpired;
                            var responseMsg = Core.UserPromptMessage(LicenseCore.UserPrompt.LicenseHasExpired);
                            return new Tuple<string, Color>(responseMsg, ResponseColorError);
                        }

                        Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.NotSet;
                        var responseError = Core.UserPromptMessage(LicenseCore.UserPrompt.RegistrationDataNotReceived);
                        return new Tuple<string, Color>(responseError, ResponseColorError);
                    }

                    // A non-success status resets the license status and passes the reason phrase
                    // to the user.
                    Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.NotSet;
                    var error = Core.DisplayExceptionMessage(response.ReasonPhrase);
                    return new Tuple<string, Color>(error, ResponseColorError);
                }
                catch (HttpRequestException httpException)
                {
                    Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.NotSet;
                    var error = Core.DisplayExceptionMessage(httpException.Message);
                    return new Tuple<string, Color>(error, ResponseColorError);
                }
                catch (TaskCanceledException)
                {
                    Core.CurrentLicenseStatus = LicenseCore.LicenseStatus.NotSet;
                    // Only a timeout sets TryConnectionAgain. Other exception types escape the
                    // inner try and are wrapped as fatal below.
                    Core.CurrentControlState = LicenseCore.ControlState.TryConnectionAgain;
                    var responseMessage = $"Unable to connect at this time.{Environment.NewLine} Please try again later.";
                    return new Tuple<string, Color>(responseMessage, ResponseColorError);
                }
            }
            catch (Exception raceException)
            {
                throw new FatalErrorException(raceException, info: "Failed RegisterAsync() Method Call", displayMessage: "Register Async() Method Failed");
            }
        }

        #endregion

        #region Private Method(s)

        /// <summary>
        /// This maps the current license status to a user message. Only NotRegistered makes a
        /// network call, and statuses not listed, such as NotSet, leave StatusMessage unchanged.
        /// </summary>
        private async Task ConfirmRegistrationAsync()
        {
            try
            {
                switch (Core.CurrentLicenseStatus)
                {
                    case LicenseCore.LicenseStatus.GettingLicenseDataFailed:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.IORegistrationToDiskError);
                        break;
                    case LicenseCore.LicenseStatus.IntervalCheckRequired:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.NeedsInternetConnection);
                        break;
                    case LicenseCore.LicenseStatus.InvalidActivationOnDisk:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.ActivationDataIsInvalidOnDisk);
                        break;
                    case LicenseCore.LicenseStatus.InvalidActivationOnSystem:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.ActivationDataIsInvalidForSystem);
                        break;
                    case LicenseCore.LicenseStatus.InvalidRegistrationOnDisk:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.RegistrationDataIsInvalidOnDisk);
                        break;
                    case LicenseCore.LicenseStatus.InvalidRegistrationOnSystem:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.RegistrationDataIsInvalidForSystem);
                        break;
                    case LicenseCore.LicenseStatus.IsRegisteredAndCurrent:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.ExistingRegistrationInfo);
                        break;
                    case LicenseCore.LicenseStatus.NotActivated:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.ActivationIsMissing);
                        break;
                    case LicenseCore.LicenseStatus.IsRegisteredButExpired:
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.LicenseHasExpired);
                        break;
                    case LicenseCore.LicenseStatus.NotRegistered:
                        // StatusMessage stays at Connecting after the call returns, because
                        // RegisterAsync() reports its outcome only through
                        // Core.CurrentLicenseStatus.
                        StatusMessage = Core.UserPromptMessage(LicenseCore.UserPrompt.Connecting);
                        await RegisterAsync().ConfigureAwait(continueOnCapturedContext: false);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new FatalErrorException(ex, info: "An Error has occurred while trying to confirm registration.", displayMessage: "Please contact support.");
            }
        }
        #endregion
    }
}

/*
 * Checks how the licence core decides status from two signed files: an activation file under the
 * common application data folder and a registration file under the user's application data folder.
 * Both sit in a folder named for a product that is unique to each test instance. The test makes
 * its own RSA key pair, gives the core only the public half and signs each payload with SHA-1, so
 * the core's check runs on real signatures. Status runs the core's async check synchronously, and
 * Dispose deletes both folders.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talnelia.Licensing;
using Talnelia.Licensing.Classes;
using Talnelia.Licensing.DTO;
using Xunit;
using Status = Talnelia.Licensing.Classes.LicenseCoreBase.LicenseStatus;

namespace TALNELIA.Tests
{
    /// <summary>
    /// The licence rules, with files signed by a key pair the test makes for its own core.
    /// Licence traffic goes to the refusing stand-in server through http_proxy.
    /// </summary>
    public class LicensingTests : IDisposable
    {
        /// <summary>
        /// The private half stays here to sign; the core receives only the public half, through
        /// ToXmlString(false).
        /// </summary>
        private readonly RSACryptoServiceProvider _rsa = new RSACryptoServiceProvider(1024);
        /// <summary>
        /// A new product name per instance keeps each test's licence folders apart.
        /// </summary>
        private readonly string _product = "TALNELIA Test " + Guid.NewGuid().ToString("N");
        private readonly LicenseCore _core;

        public LicensingTests()
        {
            _core = new LicenseCore { Key = _rsa.ToXmlString(false), APIAddress = "http://api.keyservice.example/api/", APIVersion = "v8" };
        }

        public void Dispose()
        {
            // Both folders are removed, whichever ones the test wrote.
            foreach (var folder in new[] { Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolder.ApplicationData })
                if (Directory.Exists(Folder(folder)))
                    Directory.Delete(Folder(folder), true);
        }

        private string Folder(Environment.SpecialFolder folder)
        {
            return Path.Combine(Environment.GetFolderPath(folder), "Talnelia", _product);
        }

        private string LicenceFile(Environment.SpecialFolder folder)
        {
            return Path.Combine(Folder(folder), "content.lic");
        }

        private void WriteSigned(Environment.SpecialFolder folder, string dataName, object payload, bool validSignature = true)
        {
            // The payload is serialised to JSON, then to base64; the signature covers the base64
            // text, not the JSON.
            string data = Convert.ToBase64String(Encoding.ASCII.GetBytes(JsonConvert.SerializeObject(payload)));
            // For a bad signature, one extra character is signed, so the file holds a real
            // signature over different bytes.
            byte[] signature = _rsa.SignData(Encoding.ASCII.GetBytes(validSignature ? data : data + "x"), new SHA1CryptoServiceProvider());
            Directory.CreateDirectory(Folder(folder));
            // Built by hand as a two-property JSON object: Signature plus the named data property,
            // such as ActivationData.
            File.WriteAllText(LicenceFile(folder), "{\"Signature\":\"" + Convert.ToBase64String(signature) + "\",\"" + dataName + "\":\"" + data + "\"}");
        }

        private void Activate(string machineData = null, bool validSignature = true)
        {
            // Machine data defaults to the core's own hash, so the activation fits this machine
            // unless a test passes other data.
            WriteSigned(Environment.SpecialFolder.CommonApplicationData, "ActivationData", new MachineActivationDto
            {
                ProductDescription = _product,
                LicenseKey = "KEY-1",
                MachineData = machineData ?? _core.MachineDataHashString
            }, validSignature);
        }

        private void Register(int daysToExpiry, string licenseKey = "KEY-1")
        {
            // The user name is domain:user in lower case; the expiry is now plus daysToExpiry, so
            // 5 is five days ahead and -3 three days past.
            WriteSigned(Environment.SpecialFolder.ApplicationData, "RegistrationData", new UserRegistrationDto
            {
                LicenseKey = licenseKey,
                MachineUserName = string.Format("{0}:{1}", Environment.UserDomainName, Environment.UserName).ToLower(),
                ExpiryDate = DateTime.Now.AddDays(daysToExpiry).ToString("MM/dd/yy H:mm:ss"),
                IntervalBase = DateTime.Now.ToString("MM/dd/yy H:mm:ss"),
                Interval = 30
            });
        }

        private Status Status()
        {
            // GetAwaiter().GetResult() blocks and rethrows the original exception rather than an
            // AggregateException.
            return _core.SetLicenseStatusAsync(true, false).GetAwaiter().GetResult();
        }

        [Fact]
        public void Gate_WithNoActivationOnDisk_IsNotActivated()
        {
            Assert.Equal(LicenseCoreBase.LicenseStatus.NotActivated, Status());
        }

        [Fact]
        public void ActivationRules_BadSignatureOrAnotherMachine_AreRefused()
        {
            // A bad signature reads as no activation at all.
            Activate(validSignature: false);
            Assert.Equal(LicenseCoreBase.LicenseStatus.NotActivated, Status());

            // A valid signature over other machine data gives InvalidActivationOnSystem instead.
            Activate(machineData: "another machine");
            Assert.Equal(LicenseCoreBase.LicenseStatus.InvalidActivationOnSystem, Status());
        }

        [Fact]
        public void RegistrationRules_MissingOrOtherKey_AreNotRegistered_AndTheRefusedRegistrationLeavesNoLicence()
        {
            Activate();
            // Activation with no registration file gives NotSet.
            Assert.Equal(LicenseCoreBase.LicenseStatus.NotSet, Status());

            // A registration for KEY-2 does not match the KEY-1 activation; it is refused and its
            // file is gone afterwards.
            Register(30, licenseKey: "KEY-2");
            Assert.Equal(LicenseCoreBase.LicenseStatus.NotSet, Status());
            Assert.False(File.Exists(LicenceFile(Environment.SpecialFolder.ApplicationData)));
        }

        [Fact]
        public void ExpiryRules_CurrentNearingAndExpired()
        {
            Activate();
            Register(30);
            // Thirty days out is current, and the core's own status then reads ValidLicense.
            Assert.Equal(LicenseCoreBase.LicenseStatus.IsRegisteredAndCurrent, Status());
            Assert.Equal(LicenseCoreBase.LicenseStatus.ValidLicense, _core.CurrentLicenseStatus);

            // Five days out counts as nearing expiration, and three days past as expired.
            Register(5);
            Assert.Equal(LicenseCoreBase.LicenseStatus.NearingExpiration, Status());

            Register(-3);
            Assert.Equal(LicenseCoreBase.LicenseStatus.IsRegisteredButExpired, Status());
        }

        [Fact]
        public async Task Registration_SentToTheRefusingServer_LeavesTheStatusUnregistered()
        {
            // Starting from NotRegistered shows that the refused registration moves the status to
            // NotSet.
            _core.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotRegistered;
            var registration = new AutoRegistration(_core, "v8", _core.APIAddress, _core.Key, _core.GetClient(_core.APIAddress));

            var response = await registration.RegisterAsync(new UserRegistrationDto { LicenseKey = "KEY-1" });

            Assert.Equal(LicenseCoreBase.LicenseStatus.NotSet, _core.CurrentLicenseStatus);
            // Item1 of the response carries the server's refusal text.
            Assert.Contains("Forbidden", response.Item1);
        }

        [Fact]
        public void Cryptography_CipherRoundTripAndSignatureCheck()
        {
            string key = _core.Key;
            // Semicolons, commas and equals signs check that the round trip keeps punctuation.
            string customData = "Seats=5;Modules=Rooms,Doors,Renumber,ChangeCase;Region=EU;Support=Standard";
            Assert.Equal(customData, Cryptography.Cipher(Cryptography.Cipher(customData, key, encrypt: true), key, decrypt: true));

            string data = "payload";
            string signature = Convert.ToBase64String(_rsa.SignData(Encoding.ASCII.GetBytes(data), new SHA1CryptoServiceProvider()));
            Assert.True(Cryptography.DataIsValid(data, signature, key));
            // Changing one character of the data makes the same signature fail.
            Assert.False(Cryptography.DataIsValid(data + "!", signature, key));
        }
    }
}

/*
 * Keeps one shared license object and the last known license status for commands built on the
 * transaction base class. The License getter builds the license object once and caches it,
 * CheckLicenseAsync asks it for a fresh status, and ReportLicenseStatus formats whatever status is
 * stored when it is called.
 */
#region Namespaces
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;
using TALNELIA;
using TALNELIA.WindowsForms;
using Talnelia.Licensing.Classes;

using WinForms = System.Windows.Forms;

#endregion

namespace TALNELIA.Classes.BaseClasses
{
    public class CommandMgrBase : TransactionMgr
    {
        #region Fields
        static private LicenseCoreBase.LicenseStatus _currentLicenseStatus;
        static private Talnelia.Licensing.LicenseCore _license;
        #endregion

        #region Properties
        public static LicenseCoreBase.LicenseStatus CurrentLicenseStatus
        {
            get { return _currentLicenseStatus; }
            set { _currentLicenseStatus = value; }
        }
        #endregion

        #region Properties
        protected static Talnelia.Licensing.LicenseCore License
        {
            get
            {
                try
                {
                    // The object is built only on first access and cached in the static field. Any
                    // exception while building it makes the getter return null rather than throw.
                    if (_license == null)
                    {
                        //设置License的数据
                        _license = (new Talnelia.Licensing.LicenseCore()
                        {
                            APIVersion = "v8",
                            APIAddress = "http://api.keyservice.example/api/",
                            Key = TALNELIA.ExternalApplication.ExternalApplication.RegistrationLicenseKey
                        });


                    }
                    return _license;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
        }
        #endregion
        #region Functions


        /// <summary>
        /// As async void it cannot be awaited, so the status updates only after the call completes,
        /// possibly after the caller has moved on. It does nothing when License is null.
        /// </summary>
        protected async void CheckLicenseAsync()
        {
            if (License != null)
            {
                CurrentLicenseStatus = await License.SetLicenseStatusAsync(true, true);
            }
        }

        /// <summary>
        /// Replaces, rather than appends to, the caller's message; the status appears as its enum
        /// name.
        /// </summary>
        protected static void ReportLicenseStatus(ref string message)
        {
            message = "TALNELIA Tools license status: " + CurrentLicenseStatus;
        }
        #endregion
    }


}

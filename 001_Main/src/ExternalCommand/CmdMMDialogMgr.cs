/*
 * Checks the license only when the cached status is neither valid nor beta, and then hands the
 * whole call to ModelMedic.ExternalCommand.CmdMMDialogMgr, returning its result unchanged.
 */
#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using TALNELIA.Classes.BaseClasses;
using TALNELIA.ExternalCommand.Rooms;

using Talnelia.Licensing.Classes;

using System;

using WinForms = System.Windows.Forms;

using Autodesk.Revit.DB.Architecture;


#endregion

namespace TALNELIA.ExternalCommand
{
    [Transaction(TransactionMode.Manual)]
    public class CmdMMDialogMgr : CommandMgrBase, IExternalCommand  // Main Model Medic dialog manager command.
    {
        public Result Execute(ExternalCommandData commandData, ref String message, ElementSet elements)
        {
            if (TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus     // Check the license if needed.
                != LicenseCoreBase.LicenseStatus.ValidLicense &&
                TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus     
                != LicenseCoreBase.LicenseStatus.BetaLicense) 
            {
                    CheckLicenseAsync();

                    // After the recheck, only a ValidLicense status lets the command go on. Any
                    // other status reports itself into message and fails the command.
                    if (TALNELIA.Classes.BaseClasses.CommandMgrBase.CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.ValidLicense)
                    {
                        ReportLicenseStatus(ref message);
                        return Result.Failed;
                    }
            }

            // Run the ModelMedic external command to start the 
            // ModelMedic dialog managing the loop.
            var cmdMM = new ModelMedic.ExternalCommand.CmdMMDialogMgr();
            // message is passed by ref, so text the inner command sets reaches Revit through this
            // command.
            var result = cmdMM.Execute(commandData, ref message, elements);

            return result;
        }
    }
}

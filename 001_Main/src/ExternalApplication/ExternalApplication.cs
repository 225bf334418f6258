/*
 * Registers the add-in's buttons with Revit at startup. OnStartup first calls
 * AssemblyLoader.Initialize, then creates one ribbon panel titled with the assembly's product name
 * and adds five push buttons. Each button points Revit at this same assembly file and at the full
 * class name of a command type, so Revit creates that command only when the button is pressed. The
 * static assembly and attribute fields are read when the class is first used, and are shared by
 * the panel title and every button. OnShutdown does no work.
 */
#region Namespaces
using System;
using System.Reflection;
using Autodesk.Revit.UI;
using EmbeddedAssemblies;
using TALNELIA.ExternalCommand;
using TALNELIA.ExternalCommand.ChangeTextCase;
using TALNELIA.ExternalCommand.Doors;
using TALNELIA.ExternalCommand.General;
using TALNELIA.ExternalCommand.Rooms;
#endregion

namespace TALNELIA.ExternalApplication
{
    /// <summary>
    /// The add-in's application class, named in its manifest: builds the ribbon panel of the commands.
    /// </summary>
    public class ExternalApplication : IExternalApplication
    {
        #region Fields
        public static Assembly m_assembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// GetCustomAttribute gives null when the assembly has no AssemblyProductAttribute, so the
        /// panel title in OnStartup relies on that attribute being set for the assembly.
        /// </summary>
        public static AssemblyProductAttribute m_productAttribute =
            (AssemblyProductAttribute)Attribute.GetCustomAttribute(m_assembly, typeof(AssemblyProductAttribute));
        public static AssemblyCopyrightAttribute m_copyrightAttribute =
            (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(m_assembly, typeof(AssemblyCopyrightAttribute));
        #endregion

        #region Properties
        /// <summary>
        /// The product's RSA public key, which licence signatures are checked against.
        /// </summary>
        public static string RegistrationLicenseKey
        {
            get { return "<RSAKeyValue><Modulus>zPUv6+j1FIh+qPcCk2yRiysb55t+fULf/YunA58rff9Id1Y+6pKGSO+kCVvVUgRrSsKWCQoZ42/aWv2E1un3egiPHoMX8MYvyhPpDsX3qrkkD5lpyUgCBePaQjQWJRHVwkxprzEQ2xFd0c9Yz+F6tFK5i6aT0iSTZqJ5u1iiTwFP4eKT6PeZeant2yUiSerk4KqkSUUiXOZ+B4bSo1EX+R/9K/mDTOkVM5fpKy+azFHzHKAleImL/6P0v01N/Du8HHLZmiyq76rx3vLESk8dQ0ro7rqWenMm3x0PH80ND2GfoLyWIU7SvoVzXEL1kXafrFurUuUrG/cWxeVjSaUlKQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"; }
        }
        #endregion

        #region Functions
        public Result OnStartup(UIControlledApplication application)
        {
            AssemblyLoader.Initialize();

            RibbonPanel panel = application.CreateRibbonPanel(m_productAttribute.Product);
            AddButton(panel, "ModelMedic", "Model Medic", typeof(CmdMMDialogMgr));
            AddButton(panel, "NumberRooms", "Number Rooms", typeof(CmdDialogMgrRooms));
            AddButton(panel, "NumberDoors", "Number Doors", typeof(CmdDialogMgrDoors));
            AddButton(panel, "Renumber", "Renumber", typeof(CmdDialogMgrGeneral));
            AddButton(panel, "ChangeCase", "Change Case", typeof(CmdTextDialogMgr));

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Each button records only a file path and a type name. Revit later loads the command by
        /// reflection from m_assembly.Location using command.FullName, which includes the
        /// namespace, so renaming or moving a command class changes what the button looks for. name
        /// is the button's internal identifier and must differ between buttons on the panel; text
        /// is the caption the user sees.
        /// </summary>
        private static void AddButton(RibbonPanel panel, string name, string text, Type command)
        {
            panel.AddItem(new PushButtonData(name, text, m_assembly.Location, command.FullName));
        }
        #endregion
    }
}

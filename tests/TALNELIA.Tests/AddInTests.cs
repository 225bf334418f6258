/*
 * Checks the add-in at its entry points. Startup of the application class builds the ribbon, and
 * each button names a command class in the add-in assembly. A command run with no licence ends
 * cancelled through the licence dialog and leaves the model as it was loaded. The manifest writer
 * names the assembly and the application class. Ribbon and Press are shared with JobTests, which
 * presses buttons by their text, and parallel runs are off for the whole test assembly because
 * tests change static licence status, the console, environment variables and open forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.UI;
using Revit;
using TALNELIA.Classes.BaseClasses;
using Talnelia.Licensing.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALNELIA.Tests
{
    public class AddInTests
    {
        internal static readonly string SampleModel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-model.xml");

        /// <summary>
        /// Each call starts a fresh application, so every caller gets its own button objects; Cast
        /// rather than OfType makes any item that is not a push button fail.
        /// </summary>
        internal static PushButton[] Ribbon()
        {
            var application = new UIControlledApplication();
            Assert.Equal(Result.Succeeded, new TALNELIA.ExternalApplication.ExternalApplication().OnStartup(application));
            return application.GetRibbonPanels().SelectMany(p => p.GetItems()).Cast<PushButton>().ToArray();
        }

        internal static Result Press(string buttonText, Model model, ref string message)
        {
            // Single throws when no button, or more than one, carries the text, so a renamed or
            // duplicated label fails here instead of pressing another command.
            return Program.Press(Ribbon().Single(b => b.ItemText == buttonText), model.Document, ref message);
        }

        [Fact]
        public void OnStartup_PutsAButtonOnTheRibbonForEachCommand()
        {
            PushButton[] buttons = Ribbon();

            Assert.Equal(new[] { "Model Medic", "Number Rooms", "Number Doors", "Renumber", "Change Case" }, buttons.Select(b => b.ItemText));
            // Each class name must resolve in the assembly holding CommandMgrBase and implement
            // IExternalCommand, which is what Program.Press needs to create and execute it.
            foreach (PushButton button in buttons)
                Assert.True(typeof(IExternalCommand).IsAssignableFrom(typeof(CommandMgrBase).Assembly.GetType(button.ClassName)), button.ClassName);
        }

        [Fact]
        public void Command_WithNoLicence_OpensTheLicenseDialog_AndEndsCancelledWithTheModelUnchanged()
        {
            // The status is static and JobTests sets it to Licensed, so it is put back to NotSet
            // here before the command runs.
            CommandMgrBase.CurrentLicenseStatus = LicenseCoreBase.LicenseStatus.NotSet;
            Model model = Model.Load(SampleModel);
            string message = "";

            // The script's one step closes the first form that comes on top; StepsLeft of zero
            // shows that step ran and no other form appeared.
            using (var user = new FormScript(FormScript.Click("closeButton")))
            {
                Assert.Equal(Result.Cancelled, Press("Number Rooms", model, ref message));
                Assert.Equal(0, user.StepsLeft);
            }

            string saved = Path.GetTempFileName();
            model.Save(saved);
            // XDocument.ToString reformats both sides, so layout differences are ignored and only
            // a changed element or attribute fails.
            Assert.Equal(XDocument.Load(SampleModel).ToString(), XDocument.Load(saved).ToString());
            File.Delete(saved);
        }

        [Fact]
        public void MakeManifest_NamesTheAddInAssemblyAndItsApplicationClass()
        {
            string appData = Path.Combine(Path.GetTempPath(), "appdata-" + Guid.NewGuid().ToString("N"));
            string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            try
            {
                Manifest.MakeManifest("2016");
            }
            finally
            {
                // Restored in finally, so a throwing MakeManifest does not leave later tests using
                // the temp folder.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
            }

            string file = appData + "\\Autodesk\\Revit\\Addins\\2016\\TALNELIA_Tools_for_Revit.addin";
            XElement addIn = XDocument.Parse(File.ReadAllText(file)).Root.Element("AddIn");
            // Deleted before the asserts, so a failing assert leaves no file behind.
            File.Delete(file);
            // EndsWith leaves the directory part of the assembly path unchecked.
            Assert.EndsWith("TALNELIA Tools for Revit.dll", addIn.Element("Assembly").Value);
            Assert.Equal("TALNELIA.ExternalApplication.ExternalApplication", addIn.Element("FullClassName").Value);
        }
    }
}

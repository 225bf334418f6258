// Stand-in for Revit itself: Revit's part in loading and running the add-in, and no more.
//   mono Revit.exe MODEL.xml [ADDIN.dll]
// Loads the model, creates the add-in's application class by the name its manifest gives and calls OnStartup,
// lists the ribbon's buttons, then for each line read presses the button of that name (or text): the command
// class is created and executed, its Result and message printed, and the model written back to MODEL.xml.
// Picks made while a command runs read the following lines (a blank line is Esc). End of input calls OnShutdown.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Revit
{
    public static class Program
    {
        public const string AddInClass = "TALNELIA.ExternalApplication.ExternalApplication";

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: mono Revit.exe MODEL.xml [ADDIN.dll]");
                return 2;
            }
            string addIn = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TALNELIA Tools for Revit.dll");
            Model model = Model.Load(args[0]);
            Console.WriteLine("Model {0}: active view {1} ({2})", args[0], model.Document.ActiveView.Name, model.Document.ActiveView.ViewType);
            if (!File.Exists(addIn))
            {
                Console.WriteLine("The add-in assembly is not there: {0}", addIn);
                return 1;
            }

            var application = (IExternalApplication)Assembly.LoadFrom(addIn).CreateInstance(AddInClass);
            var controlled = new UIControlledApplication();
            Console.WriteLine("OnStartup: {0}", application.OnStartup(controlled));
            var buttons = controlled.GetRibbonPanels().SelectMany(p => p.GetItems()).OfType<PushButton>().ToList();
            foreach (PushButton button in buttons)
                Console.WriteLine("[Ribbon] {0} ({1})", button.ItemText, button.ClassName);

            for (string line = Console.In.ReadLine(); line != null; line = Console.In.ReadLine())
            {
                PushButton button = buttons.FirstOrDefault(b => b.Name == line.Trim() || b.ItemText == line.Trim());
                if (button == null)
                {
                    if (line.Trim().Length > 0)
                        Console.WriteLine("No button {0}", line.Trim());
                    continue;
                }
                Console.WriteLine("Pressed {0}", button.ItemText);
                string message = "";
                Result result = Press(button, model.Document, ref message);
                Console.WriteLine("Result: {0} {1}", result, message);
                model.Save(args[0]);
            }
            Console.WriteLine("OnShutdown: {0}", application.OnShutdown(controlled));
            return 0;
        }

        /// <summary>Creates the command class the button names and executes it on the document.</summary>
        public static Result Press(PushButton button, Document document, ref string message)
        {
            var command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
            var commandData = new ExternalCommandData(new UIApplication(new UIDocument(document)));
            return command.Execute(commandData, ref message, new ElementSet());
        }
    }
}

/*
 * Runs a text-case command on the active Revit view. After a license gate, it counts the view's
 * text notes and loads per-user word override lists from an XML file. It then alternates between a
 * modal dialog and the case-change operation until the dialog closes with anything other than
 * Retry. Execute fixes the call order: StoreAssemblyDescription must run before importOverrideXML,
 * because the override file path is built from OverrideDirectory. The word lists and counters are
 * static, so they persist between invocations and are reset on each run rather than per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Talnelia.Licensing.Classes;
using TALNELIA.Classes.BaseClasses;
using TALNELIA.WindowsForms;


namespace TALNELIA.ExternalCommand.ChangeTextCase
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around this command, so any model
    /// edits must start their own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    public class CmdTextDialogMgr : CommandMgrBase, IExternalCommand
    {
        Autodesk.Revit.ApplicationServices.Application revitapp;
        Document doc;
        public static string OverrideDirectory { get; set; }
        /// <summary>
        /// TextNoteCount and ContainsTextNotes are static and shared by every run; getTextNotes
        /// resets the count to zero before counting so earlier runs do not carry over.
        /// </summary>
        private static int TextNoteCount = 0;
        private static bool ContainsTextNotes = false;
        private static Autodesk.Revit.DB.View ActiveView;
        /// <summary>
        /// Evaluated from ActiveView on each read, so it is only usable after Execute has assigned
        /// ActiveView.
        /// </summary>
        private static ViewType viewType => ActiveView.ViewType;
        private static List<string> _wordsAlwaysUpper = new List<string>();
        private static List<string> _wordsAlwaysCapitalized = new List<string>();
        private static List<string> _wordsAlwaysLower = new List<string>();
        /// <summary>
        /// Public static list filled by importOverrideXML; the setter replaces the backing list,
        /// and the next import clears whichever list is held at that time.
        /// </summary>
        public static List<string> WordsAlwaysUpper
        {
            get { return _wordsAlwaysUpper; }
            set { _wordsAlwaysUpper = value; }
        }
        public static List<string> WordsAlwaysCapitalized
        {
            get { return _wordsAlwaysCapitalized; }
            set { _wordsAlwaysCapitalized = value; }
        }
        public static List<string> WordsAlwaysLower
        {
            get { return _wordsAlwaysLower; }
            set { _wordsAlwaysLower = value; }
        }
        #region Main Method

        /// <summary>
        /// Command Execution Entry Method. This method is called by the Revit 
        /// UI when this external command is called.
        /// </summary>
        /// <param name="commandData">Revit Command Data</param>
        /// <param name="message">Message string that is displayed in Revit when the external
        /// command fails</param>
        /// <param name="elements">Revit Elements</param>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region License Check

            // A Licensed or Testing status goes straight on to the command; any other status
            // triggers CheckLicenseAsync, the status is read again, and the command cancels unless
            // it is now Licensed.
            if (CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.Licensed)
            {
                if (CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.Testing)
                {
                    CheckLicenseAsync();
                    if (CurrentLicenseStatus != LicenseCoreBase.LicenseStatus.Licensed)
                        return Result.Cancelled;
                }
            }

            #endregion

            #region Retrieve Document Data
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            revitapp = uiapp.Application;
            doc = uidoc.Document;
            ActiveView = doc.ActiveView;


            #endregion

            #region setup checks
            // Order matters here: OverrideDirectory must be set before importOverrideXML builds
            // its path, and the overrides are loaded even when the view turns out to have no text
            // notes.
            StoreAssemblyDescription();
            getTextNotes(commandData);
            importOverrideXML();
            if (!ContainsTextNotes)
            {
                NoThingtoDo(ref message);
                return Result.Cancelled;
            }
            #endregion

            try
            {
                ChangeTextCase _ChangeTextCase = new ChangeTextCase();
                System.Windows.Forms.DialogResult dres = System.Windows.Forms.DialogResult.None;
                // The dialog is shown first with nothing run; each Retry result runs the case
                // change and then opens a fresh dialog. For example, Retry, Retry, then Cancel
                // runs ChangeTextCase twice and returns Succeeded; any result other than Retry
                // ends the loop as success.
                while (dres == System.Windows.Forms.DialogResult.None ||
                   dres == System.Windows.Forms.DialogResult.Retry)
                {
                    if (dres == System.Windows.Forms.DialogResult.Retry)
                    {
                        _ChangeTextCase.Execute(commandData, ref message, elements);
                    }

                    using (frmChangeCase frmChangeCase = new frmChangeCase(commandData))
                        dres = frmChangeCase.ShowDialog();
                }

                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred when present, so a wrapped failure
                // reports its root cause to Revit.
                message = (ex.InnerException ?? ex).Message;
                return Result.Failed;
            }


        }
        /// <summary>
        /// Retrieve Text Note Elements from View
        /// </summary>
        private void getTextNotes(ExternalCommandData commandData)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            revitapp = uiapp.Application;
            doc = uidoc.Document;
            UIDocument uiDoc = new UIDocument(doc);

            // A TextNote class filter and the text-notes category filter are combined, and the
            // collector is scoped to the active view, so only notes in that view are considered.
            ElementClassFilter familyInstanceFilter = new ElementClassFilter(typeof(TextNote));
            ElementCategoryFilter genericFilter = new ElementCategoryFilter(BuiltInCategory.OST_TextNotes);
            LogicalAndFilter doorAndWindowCategoriesFilter = new LogicalAndFilter(familyInstanceFilter, genericFilter);
            FilteredElementIterator collectedElements = new FilteredElementCollector(doc, ActiveView.Id).WherePasses(doorAndWindowCategoriesFilter).GetElementIterator(); ;

            TextNoteCount = 0;

            collectedElements.Reset();
            while (collectedElements.MoveNext())
            {
                TextNote currentElement = collectedElements.Current as TextNote;
                // A note counts only when it has a category, a non-null Location and the
                // text-notes category id; anything else is skipped silently.
                if (currentElement != null && currentElement.Category != null)
                {
                    if (currentElement.Location != null)
                    {
                        if (currentElement.Category.Id.IntegerValue.Equals((int)BuiltInCategory.OST_TextNotes))
                        {
                            TextNoteCount++;
                        }
                    }
                }
            }
            // ContainsTextNotes becomes true for a count of one or more, which Execute uses to
            // choose between the empty-view dialog and the main loop.
            if (TextNoteCount < 1)
            {
                ContainsTextNotes = false;
                return;
            }
            else { ContainsTextNotes = true; return; }

        }
        /// <summary>
        /// Reads the executing assembly's AssemblyDescription into OverrideDirectory; without that
        /// attribute the property keeps its previous value, which is null on the first run.
        /// </summary>
        public static void StoreAssemblyDescription()
        {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            Type attType = typeof(AssemblyDescriptionAttribute);
            if (Attribute.IsDefined(currentAssembly, attType))
            {
                OverrideDirectory = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(currentAssembly, attType)).Description;
            }
        }
        private static void importOverrideXML()
        {
            // The lists are cleared first so repeated runs do not append duplicates; if the file
            // is missing they stay empty.
            _wordsAlwaysUpper.Clear();
            _wordsAlwaysCapitalized.Clear();
            _wordsAlwaysLower.Clear();

            try
            {
                // The path is ApplicationData, then OverrideDirectory, then
                // changeCaseOverrides.xml; a null OverrideDirectory concatenates as an empty
                // segment.
                string xmlFilePath =
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                   OverrideDirectory + "\\changeCaseOverrides.xml";


                if (File.Exists(xmlFilePath))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        // Setting XmlResolver to null stops the parser from fetching external DTDs
                        // or entities referenced in the file.
                        doc.XmlResolver = null;

                        doc.LoadXml(File.ReadAllText(xmlFilePath));

                        // These XPath paths are relative to the document, so the root element must
                        // be Overrides; each Word element's inner text becomes one list entry, in
                        // file order.
                        foreach (XmlNode node in doc.SelectNodes("Overrides/AlwaysUpper/Word"))
                            _wordsAlwaysUpper.Add(node.InnerText);

                        foreach (XmlNode node in doc.SelectNodes("Overrides/AlwaysCapitalized/Word"))
                            _wordsAlwaysCapitalized.Add(node.InnerText);


                        foreach (XmlNode node in doc.SelectNodes("Overrides/AlwaysLower/Word"))
                            _wordsAlwaysLower.Add(node.InnerText);

                    }
                    catch (Exception exc1)
                    {
                        // A read or parse failure shows the exception text and leaves any words
                        // already added in the lists.
                        MessageBox.Show(exc1.ToString());
                    }
                }



            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// no text notes in the view
        /// </summary>
        /// <param name="message"></param>
        private void NoThingtoDo(ref string message)
        {
            // The dialog offers only a Cancel button, so closing it normally yields Cancel.
            TaskDialog taskDialog = new TaskDialog("Task Completed")
            {
                MainIcon = TaskDialogIcon.TaskDialogIconWarning,
                MainInstruction = "Thank you for using TALNELIA Renumber Tool",
                MainContent = "There are no Text Notes to modify in this view." +
                "\r\n\r\nIf this is incorrect, please let us know by clicking the button below.",
                CommonButtons = TaskDialogCommonButtons.Cancel
            };
            TaskDialogResult tResult = taskDialog.Show();
            // On Cancel, the message handed back to Revit is set to a contact reference; Execute
            // then returns Cancelled.
            if (TaskDialogResult.Cancel == tResult)
            {
                message = "http://www.toolmaker.example/contact-us.html";
            }
        }

        #endregion
    }
}

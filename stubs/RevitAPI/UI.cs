// Stand-in for Autodesk's Revit API: Autodesk.Revit.UI and Autodesk.Revit.UI.Selection.
// Picks read element ids from standard input (a blank line or the end of input is Esc);
// task dialogs are written to standard output.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public class UIApplication
    {
        public UIApplication(UIDocument document) { ActiveUIDocument = document; }
        public UIDocument ActiveUIDocument { get; }
        public Autodesk.Revit.ApplicationServices.Application Application { get; } = new Autodesk.Revit.ApplicationServices.Application();
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(document);
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
        /// <summary>
        /// Does nothing in this stub; in Revit it redraws the active view.
        /// </summary>
        public void RefreshActiveView() { }
    }

    public class UIControlledApplication
    {
        private readonly List<RibbonPanel> m_panels = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            var panel = new RibbonPanel(panelName);
            m_panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels() { return m_panels; }
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> m_items = new List<RibbonItem>();

        internal RibbonPanel(string name) { Name = name; }
        public string Name { get; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            // Only push buttons are accepted here: any other item data throws
            // InvalidCastException, unlike Revit, which also accepts other kinds of ribbon item.
            var data = (PushButtonData)itemData;
            var button = new PushButton(data.Name, data.Text, data.AssemblyName, data.ClassName);
            m_items.Add(button);
            return button;
        }

        public IList<RibbonItem> GetItems() { return m_items; }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }
        public string Name { get; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string Text { get; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public abstract class RibbonItem
    {
        protected RibbonItem(string name, string itemText)
        {
            Name = name;
            ItemText = itemText;
        }

        public string Name { get; }
        public string ItemText { get; }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(string name, string itemText, string assemblyName, string className) : base(name, itemText)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public enum TaskDialogIcon { TaskDialogIconNone, TaskDialogIconWarning }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, Cancel = 8, Close = 32 }

    public enum TaskDialogCommandLinkId { CommandLink1 = 1001 }

    public enum TaskDialogResult { Cancel = 2, Close = 8, CommandLink1 = 1001 }

    public class TaskDialog
    {
        private readonly string m_title;
        private readonly List<string> m_links = new List<string>();

        public TaskDialog(string title) { m_title = title; }

        public TaskDialogIcon MainIcon { get; set; }
        public string MainInstruction { get; set; }
        public string MainContent { get; set; }
        public string ExpandedContent { get; set; }
        public TaskDialogCommonButtons CommonButtons { get; set; }

        /// <summary>
        /// The link id and the supporting text are dropped in this stub; Revit shows the supporting
        /// text under the link.
        /// </summary>
        public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent, string supportingContent)
        {
            m_links.Add(mainContent);
        }

        /// <summary>Writes the dialog out and answers as the user closing it would: Cancel where there is one.</summary>
        public TaskDialogResult Show()
        {
            Console.WriteLine("[TaskDialog] {0}", m_title);
            Console.WriteLine("  {0}", MainInstruction);
            Console.WriteLine("  {0}", MainContent);
            foreach (string link in m_links)
                Console.WriteLine("  > {0}", link);
            // A command link is never chosen here, so CommandLink1 is never returned, unlike
            // Revit, where the user can click a link.
            return (CommonButtons & TaskDialogCommonButtons.Cancel) != 0 ? TaskDialogResult.Cancel : TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public class Selection
    {
        private readonly Document m_document;

        internal Selection(Document document) { m_document = document; }

        /// <summary>Reads element ids from standard input until one the filter allows; a blank line is Esc.</summary>
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            // objectType is ignored and AllowReference is never called in this stub; Revit has the
            // user pick in the view and checks both filter methods.
            while (true)
            {
                Console.WriteLine("[Pick] {0}", statusPrompt);
                string line = Console.In.ReadLine();
                if (string.IsNullOrWhiteSpace(line))
                    throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
                Element element = int.TryParse(line.Trim(), out int id) ? m_document.GetElement(new ElementId(id)) : null;
                if (element != null && selectionFilter.AllowElement(element))
                    return new Reference(element.Id);
                Console.WriteLine("[Pick] {0} cannot be picked here", line.Trim());
            }
        }
    }
}

// Stand-in for Autodesk's RevitAddInUtility: Autodesk.RevitAddIns, which writes .addin manifests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.RevitAddIns
{
    public class RevitAddInApplication
    {
        public RevitAddInApplication(string name, string assembly, Guid addInId, string fullClassName, string vendorId)
        {
            Name = name;
            Assembly = assembly;
            AddInId = addInId;
            FullClassName = fullClassName;
            VendorId = vendorId;
        }

        public string Name { get; }
        public string Assembly { get; }
        public Guid AddInId { get; }
        public string FullClassName { get; }
        public string VendorId { get; }
    }

    /// <summary>
    /// Holds only applications here; Autodesk's manifest also has an AddInCommands list, which this
    /// stub neither has nor writes.
    /// </summary>
    public class RevitAddInManifest
    {
        public List<RevitAddInApplication> AddInApplications { get; } = new List<RevitAddInApplication>();

        public void SaveAs(string manifestFile)
        {
            new XDocument(new XElement("RevitAddIns", AddInApplications.Select(a =>
                new XElement("AddIn", new XAttribute("Type", "Application"),
                    new XElement("Name", a.Name),
                    new XElement("Assembly", a.Assembly),
                    new XElement("AddInId", a.AddInId.ToString().ToUpper()),
                    new XElement("FullClassName", a.FullClassName),
                    new XElement("VendorId", a.VendorId))))).Save(manifestFile);
        }
    }
}

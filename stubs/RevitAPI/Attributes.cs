// Stand-in for Autodesk's Revit API: Autodesk.Revit.Attributes, .ApplicationServices, .Exceptions,
// and the two namespaces the add-in only names (.DB.Mechanical, .DB.Structure).
using System;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }
    public enum RegenerationOption { Manual }
    public enum JournalingMode { NoCommandData }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class JournalingAttribute : Attribute
    {
        public JournalingAttribute(JournalingMode mode) { }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>The Revit application: nothing of it is called here.</summary>
    public class Application
    {
    }
}

namespace Autodesk.Revit.Exceptions
{
    /// <summary>Thrown when the user cancels an operation (Esc while picking).</summary>
    public class OperationCanceledException : Exception
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Autodesk.Revit.DB.SpatialElement
    {
        internal Space(Autodesk.Revit.DB.Document document, int id) : base(document, id) { }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural }
}

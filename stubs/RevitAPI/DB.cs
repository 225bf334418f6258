// Stand-in for Autodesk's Revit API: Autodesk.Revit.DB, a plain in-memory model.
// Values change only inside a started transaction; a roll-back restores every value changed since Start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Windows = -2000014,
        OST_Walls = -2000011,
        OST_Doors = -2000023,
        OST_Floors = -2000032,
        OST_Furniture = -2000080,
        OST_Rooms = -2000160,
        OST_Grids = -2000220,
        OST_TextNotes = -2000300,
        OST_Casework = -2001000,
        OST_ElectricalEquipment = -2001040,
        OST_ElectricalFixtures = -2001060,
        OST_LightingFixtures = -2001120,
        OST_Parking = -2001180,
        OST_StructuralColumns = -2001330,
        OST_SpecialityEquipment = -2001350
    }

    public enum BuiltInParameter
    {
        ALL_MODEL_MARK = -1001203,
        WINDOW_TYPE_ID = -1002500
    }

    public enum ViewType { FloorPlan, CeilingPlan, Elevation, ThreeD, Section }

    public enum TransactionStatus { Uninitialized, Started, Committed, RolledBack }

    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public override string ToString() { return IntegerValue.ToString(); }
        public override bool Equals(object obj) { return obj is ElementId other && other.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public static bool operator ==(ElementId a, ElementId b) { return Equals(a, b); }
        public static bool operator !=(ElementId a, ElementId b) { return !Equals(a, b); }
    }

    public class Category
    {
        private static readonly Dictionary<BuiltInCategory, string> Names = new Dictionary<BuiltInCategory, string>
        {
            { BuiltInCategory.OST_Windows, "Windows" }, { BuiltInCategory.OST_Walls, "Walls" },
            { BuiltInCategory.OST_Doors, "Doors" }, { BuiltInCategory.OST_Floors, "Floors" },
            { BuiltInCategory.OST_Furniture, "Furniture" }, { BuiltInCategory.OST_Rooms, "Rooms" },
            { BuiltInCategory.OST_Grids, "Grids" }, { BuiltInCategory.OST_TextNotes, "Text Notes" },
            { BuiltInCategory.OST_Casework, "Casework" }, { BuiltInCategory.OST_ElectricalEquipment, "Electrical Equipment" },
            { BuiltInCategory.OST_ElectricalFixtures, "Electrical Fixtures" }, { BuiltInCategory.OST_LightingFixtures, "Lighting Fixtures" },
            { BuiltInCategory.OST_Parking, "Parking" }, { BuiltInCategory.OST_StructuralColumns, "Structural Columns" },
            { BuiltInCategory.OST_SpecialityEquipment, "Specialty Equipment" }
        };

        internal Category(BuiltInCategory category)
        {
            Id = new ElementId((int)category);
            Name = Names[category];
        }

        public ElementId Id { get; }
        public string Name { get; }
    }

    public class Location
    {
    }

    /// <summary>
    /// Has no coordinates in this stub, unlike Revit's XYZ, which carries X, Y and Z values.
    /// </summary>
    public class XYZ
    {
    }

    public class Reference
    {
        internal Reference(ElementId id) { ElementId = id; }
        internal ElementId ElementId { get; }
    }

    public class ElementSet
    {
    }

    public class Parameter
    {
        private readonly Document m_document;
        private string m_value;

        internal Parameter(Document document, string value)
        {
            m_document = document;
            m_value = value;
        }

        public string AsString() { return m_value; }

        public bool Set(string value)
        {
            m_document.Change(() => m_value = value, m_value, old => m_value = old);
            return true;
        }
    }

    public class Element
    {
        private readonly Dictionary<BuiltInParameter, Parameter> m_parameters = new Dictionary<BuiltInParameter, Parameter>();
        private string m_name;

        internal Element(Document document, int id)
        {
            Document = document;
            Id = new ElementId(id);
            document.Add(this);
        }

        public Document Document { get; }
        public ElementId Id { get; }
        public Category Category { get; internal set; }
        public Location Location { get; internal set; }
        public ElementId LevelId { get; internal set; } = new ElementId(-1);
        internal HashSet<ElementId> Views { get; } = new HashSet<ElementId>();

        public string Name
        {
            get { return m_name; }
            set
            {
                Document.Change(() => m_name = value, m_name, old => m_name = old);
            }
        }

        /// <summary>The element's parameter; one is made, empty, the first time it is asked for.</summary>
        public Parameter get_Parameter(BuiltInParameter parameter)
        {
            // Always gives a parameter here, making an empty one when the element has none, unlike
            // Revit, which returns null for a parameter the element does not have.
            if (!m_parameters.TryGetValue(parameter, out Parameter result))
                m_parameters[parameter] = result = new Parameter(Document, null);
            return result;
        }

        internal IEnumerable<KeyValuePair<BuiltInParameter, Parameter>> Parameters { get { return m_parameters; } }
    }

    public class Level : Element
    {
        internal Level(Document document, int id) : base(document, id) { }
    }

    public class View : Element
    {
        internal View(Document document, int id) : base(document, id) { }
        public ViewType ViewType { get; internal set; }
        public Level GenLevel { get; internal set; }
    }

    public class SpatialElement : Element
    {
        internal SpatialElement(Document document, int id) : base(document, id) { }
    }

    public class TextElement : Element
    {
        private string m_text;
        internal TextElement(Document document, int id) : base(document, id) { }

        public string Text
        {
            get { return m_text; }
            set
            {
                Document.Change(() => m_text = value, m_text, old => m_text = old);
            }
        }
    }

    public class TextNote : TextElement
    {
        internal TextNote(Document document, int id) : base(document, id) { }
    }

    public class FamilySymbol : Element
    {
        internal FamilySymbol(Document document, int id) : base(document, id) { }
    }

    public sealed class FamilyInstance : Element
    {
        internal FamilyInstance(Document document, int id) : base(document, id) { }
        public FamilySymbol Symbol { get; internal set; }
    }

    public class FloorType : Element
    {
        internal FloorType(Document document, int id) : base(document, id) { }
    }

    public sealed class Floor : Element
    {
        internal Floor(Document document, int id) : base(document, id) { }
        public FloorType FloorType { get; internal set; }
    }

    public class WallType : Element
    {
        internal WallType(Document document, int id) : base(document, id) { }
    }

    public sealed class Wall : Element
    {
        internal Wall(Document document, int id) : base(document, id) { }
        public WallType WallType { get; internal set; }
    }

    public sealed class Grid : Element
    {
        internal Grid(Document document, int id) : base(document, id) { }
    }

    public class Ceiling : Element
    {
        internal Ceiling(Document document, int id) : base(document, id) { }
    }

    public class Document
    {
        private readonly Dictionary<ElementId, Element> m_elements = new Dictionary<ElementId, Element>();
        private readonly List<Action> m_undo = new List<Action>();

        internal Document() { }

        public View ActiveView { get; internal set; }
        /// <summary>
        /// Never set in this stub, so it is always false; in Revit it is true for a document opened
        /// read-only.
        /// </summary>
        public bool IsReadOnly { get; }
        public bool IsModifiable { get { return OpenTransaction != null; } }
        internal Transaction OpenTransaction { get; set; }
        internal bool Loaded { get; set; }
        internal IEnumerable<Element> Elements { get { return m_elements.Values; } }

        internal void Add(Element element) { m_elements.Add(element.Id, element); }

        public Element GetElement(ElementId id)
        {
            m_elements.TryGetValue(id, out Element element);
            return element;
        }

        public Element GetElement(Reference reference) { return GetElement(reference.ElementId); }

        /// <summary>
        /// Does nothing in this stub; in Revit it brings geometry and other derived values up to
        /// date after changes.
        /// </summary>
        public void Regenerate() { }

        /// <summary>Makes a change, remembering how to undo it; outside a transaction it throws, as Revit does.
        /// While the model is being loaded, values are set as they are.</summary>
        internal void Change<T>(Action change, T oldValue, Action<T> restore)
        {
            if (Loaded && OpenTransaction == null)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            if (Loaded)
                m_undo.Add(() => restore(oldValue));
            change();
        }

        internal void EndTransaction(bool rollBack)
        {
            if (rollBack)
                for (int i = m_undo.Count - 1; i >= 0; i--)
                    m_undo[i]();
            m_undo.Clear();
            OpenTransaction = null;
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document m_document;
        private TransactionStatus m_status = TransactionStatus.Uninitialized;

        public Transaction(Document document) { m_document = document; }

        public TransactionStatus Start(string name)
        {
            if (m_document.OpenTransaction != null)
                throw new InvalidOperationException("A transaction is already started: " + name);
            m_document.OpenTransaction = this;
            return m_status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() { return End(false, TransactionStatus.Committed); }

        public TransactionStatus RollBack() { return End(true, TransactionStatus.RolledBack); }

        private TransactionStatus End(bool rollBack, TransactionStatus status)
        {
            if (m_status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            m_document.EndTransaction(rollBack);
            return m_status = status;
        }

        public void Dispose()
        {
            if (m_status == TransactionStatus.Started)
                RollBack();
        }
    }

    /// <summary>
    /// Has no members in this stub, unlike Revit's TransactionGroup, which has Start, Commit,
    /// Assimilate and RollBack to group several transactions.
    /// </summary>
    public class TransactionGroup
    {
    }

    public abstract class ElementFilter
    {
        internal abstract bool Passes(Element element);
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type m_type;
        public ElementClassFilter(Type type) { m_type = type; }
        internal override bool Passes(Element element) { return m_type.IsInstanceOfType(element); }
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly BuiltInCategory m_category;
        public ElementCategoryFilter(BuiltInCategory category) { m_category = category; }
        internal override bool Passes(Element element) { return element.Category != null && element.Category.Id.IntegerValue == (int)m_category; }
    }

    public class LogicalAndFilter : ElementFilter
    {
        private readonly ElementFilter m_first, m_second;
        public LogicalAndFilter(ElementFilter first, ElementFilter second) { m_first = first; m_second = second; }
        internal override bool Passes(Element element) { return m_first.Passes(element) && m_second.Passes(element); }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> m_elements;

        public FilteredElementCollector(Document document) { m_elements = document.Elements; }

        /// <summary>
        /// Takes the elements the model lists for that view, with no check of what is actually
        /// visible in it, unlike Revit, which collects the elements visible in the view.
        /// </summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            m_elements = document.Elements.Where(e => e.Views.Contains(viewId));
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            m_elements = m_elements.Where(filter.Passes).ToList();
            return this;
        }

        public FilteredElementCollector OfClass(Type type) { return WherePasses(new ElementClassFilter(type)); }

        public FilteredElementCollector OfCategory(BuiltInCategory category) { return WherePasses(new ElementCategoryFilter(category)); }

        public FilteredElementIterator GetElementIterator() { return new FilteredElementIterator(m_elements.ToList()); }

        /// <summary>
        /// Iterates even when no filter has been applied, unlike Revit, which throws when an
        /// unfiltered collector is iterated.
        /// </summary>
        public IEnumerator<Element> GetEnumerator() { return m_elements.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class FilteredElementIterator
    {
        private readonly List<Element> m_elements;
        private int m_index = -1;

        internal FilteredElementIterator(List<Element> elements) { m_elements = elements; }

        public void Reset() { m_index = -1; }

        public bool MoveNext() { return ++m_index < m_elements.Count; }

        public Element Current { get { return m_elements[m_index]; } }
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        private string m_number;
        internal Room(Document document, int id) : base(document, id) { }

        public string Number
        {
            get { return m_number; }
            set
            {
                Document.Change(() => m_number = value, m_number, old => m_number = old);
            }
        }
    }
}

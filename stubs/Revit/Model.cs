// Stand-in for Revit itself: a model file is a small XML document, read into the Revit API stand-in and written back.
//   <Model activeView="2">
//     <Level id="1" name="Level 1" />  <View id="2" name="Level 1" viewType="FloorPlan" level="1" />
//     <Room id="10" number="101" level="1" views="2" />  <TextNote id="20" text="a note" views="2" />
//     <FamilySymbol id="30" category="OST_Windows" name="W1" typeMark="" />
//     <FamilyInstance id="31" category="OST_Windows" type="30" level="1" mark="" views="2" />
//     <FloorType/>, <Floor type=".."/>, <WallType/>, <Wall type=".."/>, <Grid id="50" name="A" views="2" />
//   </Model>
using System;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace Revit
{
    public class Model
    {
        private readonly XDocument m_xml;

        /// <summary>
        /// Elements here are built with constructors and given ids from the file. In Revit, the
        /// document assigns element ids, and the API creates elements through static Create
        /// methods, not public constructors.
        /// </summary>
        private Model(XDocument xml)
        {
            m_xml = xml;
            Document = new Document();
            foreach (XElement x in xml.Root.Elements())
                Create(x);
            foreach (XElement x in xml.Root.Elements())
                Connect(x, Document.GetElement(Id(x, "id")));
            // Sets Document.ActiveView directly. In the Revit API that property is read-only, and
            // the active view changes through UIDocument.
            Document.ActiveView = (View)Document.GetElement(Id(xml.Root, "activeView"));
            Document.Loaded = true;
        }

        public Document Document { get; }

        public static Model Load(string path)
        {
            return new Model(XDocument.Load(path));
        }

        /// <summary>Writes every element's current values back into the model file.</summary>
        public void Save(string path)
        {
            foreach (XElement x in m_xml.Root.Elements())
            {
                Element e = Document.GetElement(Id(x, "id"));
                Write(x, "name", e.Name);
                Write(x, "number", (e as Room)?.Number);
                Write(x, "text", (e as TextElement)?.Text);
                foreach (var parameter in e.Parameters)
                    Write(x, parameter.Key == BuiltInParameter.ALL_MODEL_MARK ? "mark" : "typeMark", parameter.Value.AsString());
            }
            m_xml.Save(path);
        }

        private static void Write(XElement x, string attribute, string value)
        {
            if (value != null)
                x.SetAttributeValue(attribute, value);
        }

        private static ElementId Id(XElement x, string attribute)
        {
            return new ElementId(int.Parse((string)x.Attribute(attribute)));
        }

        private void Create(XElement x)
        {
            int id = (int)x.Attribute("id");
            Element e;
            switch (x.Name.LocalName)
            {
                case "Level": e = new Level(Document, id); break;
                case "View": e = new View(Document, id) { ViewType = (ViewType)Enum.Parse(typeof(ViewType), (string)x.Attribute("viewType")) }; break;
                case "Room": e = new Room(Document, id) { Number = (string)x.Attribute("number"), Category = new Category(BuiltInCategory.OST_Rooms) }; break;
                case "TextNote": e = new TextNote(Document, id) { Text = (string)x.Attribute("text"), Category = new Category(BuiltInCategory.OST_TextNotes) }; break;
                case "FamilySymbol": e = new FamilySymbol(Document, id); break;
                case "FamilyInstance": e = new FamilyInstance(Document, id); break;
                case "FloorType": e = new FloorType(Document, id) { Category = new Category(BuiltInCategory.OST_Floors) }; break;
                case "Floor": e = new Floor(Document, id) { Category = new Category(BuiltInCategory.OST_Floors) }; break;
                case "WallType": e = new WallType(Document, id) { Category = new Category(BuiltInCategory.OST_Walls) }; break;
                case "Wall": e = new Wall(Document, id) { Category = new Category(BuiltInCategory.OST_Walls) }; break;
                case "Grid": e = new Grid(Document, id) { Category = new Category(BuiltInCategory.OST_Grids) }; break;
                default: throw new FormatException("Unknown element " + x.Name);
            }
            e.Name = (string)x.Attribute("name");
            if (x.Attribute("category") != null)
                e.Category = new Category((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), (string)x.Attribute("category")));
            if (x.Attribute("mark") != null)
                e.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set((string)x.Attribute("mark"));
            if (x.Attribute("typeMark") != null)
                e.get_Parameter(BuiltInParameter.WINDOW_TYPE_ID).Set((string)x.Attribute("typeMark"));
        }

        private void Connect(XElement x, Element e)
        {
            if (x.Attribute("level") != null)
                e.LevelId = Id(x, "level");
            if (e is View view && x.Attribute("level") != null)
                view.GenLevel = (Level)Document.GetElement(view.LevelId);
            if (x.Attribute("views") != null)
            {
                e.Location = new Location();
                foreach (string viewId in ((string)x.Attribute("views")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    e.Views.Add(new ElementId(int.Parse(viewId)));
            }
            Element type = x.Attribute("type") != null ? Document.GetElement(Id(x, "type")) : null;
            if (e is FamilyInstance instance) instance.Symbol = (FamilySymbol)type;
            if (e is Floor floor) floor.FloorType = (FloorType)type;
            if (e is Wall wall) wall.WallType = (WallType)type;
        }
    }
}

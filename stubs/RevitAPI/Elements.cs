// Stand-in for part of the Revit API (documents and elements), written from this library's calls.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private readonly Units units = new Units();

        public Units GetUnits() => units;
    }

    public partial class Element
    {
        public Element(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public partial class Location
    {
    }

    public partial class Category
    {
        public Category(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

// A plain stand-in for Revit's API, not Revit: Revit is a CAD host program that is not here.
// Written from this project's callers, it holds only the types and members that they use.

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// An element's id; two ids with the same number are equal and hash alike.
    /// </summary>
    public class ElementId
    {
        public long Value { get; }

        public ElementId(long value)
        {
            Value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is ElementId other && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }

    /// <summary>
    /// An element of the model, known here by its id alone.
    /// </summary>
    public class Element
    {
        public ElementId Id { get; }

        public Element(ElementId id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// A reference to a part of an element, such as one of its faces.
    /// </summary>
    public class Reference
    {
        public ElementId ElementId { get; }

        public Reference(ElementId elementId)
        {
            ElementId = elementId;
        }
    }

    /// <summary>
    /// A point in the model; nothing here reads its coordinates.
    /// </summary>
    public class XYZ
    {
    }
}

// An empty namespace is not kept in the built assembly, so each namespace that the code imports
// holds one internal placeholder class to make its using line resolve.
namespace Autodesk.Revit.DB.Analysis
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Autodesk.Revit.UI.Selection
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Asked by Revit, while the user picks, whether an element or a reference may be picked.
    /// </summary>
    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);

        bool AllowReference(Reference reference, XYZ position);
    }
}

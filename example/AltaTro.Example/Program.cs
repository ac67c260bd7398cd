using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Linq;

namespace AltaTro.Example
{
    /// <summary>
    /// Builds a SelectFacesFilter from the element ids given as arguments and, as Revit does while
    /// a user hovers to pick, asks it about elements 1 to 5 and a face of each.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ISelectionFilter filter = new SelectFacesFilter(args.Select(a => new ElementId(long.Parse(a))));
            for (long i = 1; i <= 5; i++)
            {
                ElementId id = new ElementId(i);
                Console.WriteLine($"element {i}: {Verdict(filter.AllowElement(new Element(id)))}");
                Console.WriteLine($"face of element {i}: {Verdict(filter.AllowReference(new Reference(id), new XYZ()))}");
            }
        }

        static string Verdict(bool allowed)
        {
            return allowed ? "allowed" : "refused";
        }
    }
}

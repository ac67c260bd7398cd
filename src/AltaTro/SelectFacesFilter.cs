/*
 * Limits a Revit selection to elements, or references to elements, whose ids are in the set given
 * to the constructor.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;


namespace AltaTro
{
    class SelectFacesFilter: ISelectionFilter
    {
        HashSet<ElementId> Ids;
        public SelectFacesFilter(IEnumerable<ElementId> ids)
        {
            // The ids are copied into a set once, so each check is a single lookup.
            Ids = ids.ToHashSet();
        }
        public bool AllowElement(Element elem)
        {
            return Ids.Contains(elem.Id);
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return Ids.Contains(reference.ElementId);
        }
    }
}

/*
 * Checks that a SelectFacesFilter built from the ids 2, 4 and 2 lets an element or a reference
 * through only when its id is among those given.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Xunit;

namespace AltaTro.Tests
{
    public class SelectFacesFilterTests
    {
        [Fact]
        public void AllowsOnlyElementsAndReferencesWhoseIdIsGiven()
        {
            // Id 2 is given twice, so building the filter must accept a repeated id.
            ISelectionFilter filter = new SelectFacesFilter(new[] { new ElementId(2), new ElementId(4), new ElementId(2) });

            Assert.True(filter.AllowElement(new Element(new ElementId(2))));
            Assert.False(filter.AllowElement(new Element(new ElementId(3))));
            Assert.True(filter.AllowReference(new Reference(new ElementId(4)), new XYZ()));
            Assert.False(filter.AllowReference(new Reference(new ElementId(5)), new XYZ()));
        }
    }
}

/*
 * User control whose only code loads its XAML layout; it adds no behaviour of its own.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using System.Windows;
using System.Windows.Controls;
using TorbeLor;
using TorbeLor.Core;

namespace AltaTro
{
    /// <summary>
    /// Interaction logic for VegetationTaskControl.xaml
    /// </summary>
    public partial class VegetationTaskControl : UserControl
    {
        public VegetationTaskControl()
        {
            InitializeComponent();
        }
    }
}

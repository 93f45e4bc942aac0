// Stand-in for the Infragistics.Win.UltraWinGrid part of the Infragistics WinForms library, which
// no registry here serves: only the types and members SortIndicatorDrawFilter uses, and what a
// host needs to build them.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator
    {
        None,
        Ascending,
        Descending,
    }

    public class UltraGridColumn
    {
        public SortIndicator SortIndicator { get; set; }
    }

    /// <summary>
    /// The header of a grid column; the context of its header elements.
    /// </summary>
    public class ColumnHeader
    {
        public ColumnHeader()
        {
            Appearance = new Appearance();
        }

        public UltraGridColumn Column { get; set; }
        public Appearance Appearance { get; private set; }
    }

    /// <summary>
    /// The element that shows a column's sort direction, inside a header element.
    /// </summary>
    public class SortIndicatorUIElement : UIElement
    {
        public SortIndicatorUIElement(UIElement parent) : base(parent, null) { }
    }
}

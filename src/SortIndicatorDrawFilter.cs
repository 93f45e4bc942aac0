using System;
using System.Drawing;
using System.Drawing.Imaging;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure.Properties;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// Used to draw sort indicators in column headers of the UltraGrid.
    /// 
    /// Helps to fix an issue with indicators moving around when the column 
    /// mode is set to automatic.
    /// </summary>
    public sealed class SortIndicatorDrawFilter : IUIElementDrawFilter
    {
        #region Constructor

        /// <summary>
        /// Constructor for SortIndicatorDrawFilter class.
        /// </summary>
        public SortIndicatorDrawFilter()
        { }
        #endregion Constructor

        #region IUIElementDrawFilter Members

        /// <summary>
        /// Only the sort indicator is drawn here; header labels keep their default painting.
        /// </summary>
        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // we're only interested in the sort indicator element itself;
            // the empty area to the right of the column header labels is
            // drawn by the header label UIElement so we don't need to
            // worry about that area either.
            //
            return ( drawParams.Element is SortIndicatorUIElement ) ?
                   DrawPhase.BeforeDrawElement :
                   DrawPhase.None;
        }

        /// <summary>
        /// Returning true suppresses the grid's default indicator. False falls back to it, as
        /// happens for non-column headers or when drawing fails.
        /// </summary>
        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase,
                                              ref UIElementDrawParams drawParams)
        {
            var columnHeader =
                drawParams.Element.GetContext(typeof(ColumnHeader)) as ColumnHeader;

            if ( columnHeader == null ||
                 columnHeader.Column == null )
                return false;

            bool sortAscending =
                ( columnHeader.Column.SortIndicator == SortIndicator.Ascending );

            // fit the indicators before or after the text, depending on the text alignment.
            Rectangle rect = drawParams.Element.Rect;

            // Indicators are limited to a 17 px tall band. For example, a 27 px header with
            // centred text gets Y += 5 and Height = 17.
            if ( rect.Height > 17 ) {
                switch ( columnHeader.Appearance.TextVAlign ) {
                    case VAlign.Bottom:
                        rect.Y += rect.Height - 17;
                        break;

                    case VAlign.Top:
                        break;

                    default:
                        rect.Y += ( rect.Height - 17 ) / 2;
                        break;
                }

                rect.Height = 17;
            }

            // Widens the rectangle by 1 px on each side, shrinks it by 1 px top and bottom, then
            // shifts it 2 px left.
            rect.Inflate(1, -1);
            rect.Offset(-2, 0);

            using ( ImageAttributes ia = new ImageAttributes() ) {
                // set the transparent color
                ColorMap map = new ColorMap();
                // White pixels in the bitmap become transparent, so the header background shows
                // through.
                map.OldColor = Color.White;
                map.NewColor = Color.Transparent;
                ia.SetRemapTable(new ColorMap[] { map });

                try {
                    // A Settings-style resource getter builds a new Bitmap on each read, so
                    // disposing it here is intended.
                    using ( Bitmap bmpIndicator = sortAscending ?
                                                  Resources.GridSortUp :
                                                  Resources.GridSortDown ) {
                        drawParams.Graphics.DrawImage(bmpIndicator,
                                                      rect,
                                                      0,
                                                      0,
                                                      bmpIndicator.Width,
                                                      bmpIndicator.Height,
                                                      GraphicsUnit.Pixel,
                                                      ia);
                    }
                } catch ( Exception ) {
                    // On any drawing error the grid's default indicator is drawn instead.
                    return false;
                }
            }

            return true;
        }
        #endregion IUIElementDrawFilter Members
    }
}

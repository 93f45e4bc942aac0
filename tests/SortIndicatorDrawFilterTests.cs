using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Xunit;

namespace Obtedex.EncoreBasic.Infrastructure.Tests
{
    public class SortIndicatorDrawFilterTests
    {
        private static readonly Color HeaderColor = Color.FromArgb(200, 220, 240);
        private readonly IUIElementDrawFilter filter = new SortIndicatorDrawFilter();

        /// <summary>
        /// Draws the sort indicator of a 40 x 27 px header into a bitmap of the header colour, as the
        /// grid would; returns whether the filter drew and the dark pixel count of each row it darkened.
        /// </summary>
        private bool Draw(object headerContext, out SortedDictionary<int, int> darkRows)
        {
            var headerElement = new UIElement(null, headerContext) { Rect = new Rectangle(0, 0, 40, 27) };
            var indicator = new SortIndicatorUIElement(headerElement) { Rect = new Rectangle(20, 0, 7, 27) };
            darkRows = new SortedDictionary<int, int>();
            using (var bitmap = new Bitmap(40, 27))
            {
                bool drawn;
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(HeaderColor);
                    var drawParams = new UIElementDrawParams(indicator, graphics);
                    drawn = filter.DrawElement(DrawPhase.BeforeDrawElement, ref drawParams);
                }
                for (int y = 0; y < bitmap.Height; y++)
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        var pixel = bitmap.GetPixel(x, y);
                        if (pixel.ToArgb() == HeaderColor.ToArgb()) continue;
                        Assert.InRange(x, 17, 25);
                        Assert.NotEqual(Color.White.ToArgb(), pixel.ToArgb());
                        if (pixel.R < 128) darkRows[y] = darkRows.TryGetValue(y, out int n) ? n + 1 : 1;
                    }
                return drawn;
            }
        }

        private static ColumnHeader Header(SortIndicator sort, VAlign align)
        {
            var header = new ColumnHeader { Column = new UltraGridColumn { SortIndicator = sort } };
            header.Appearance.TextVAlign = align;
            return header;
        }

        [Fact]
        public void OnlyTheSortIndicatorIsFiltered()
        {
            var drawParams = new UIElementDrawParams(new SortIndicatorUIElement(null), null);
            Assert.Equal(DrawPhase.BeforeDrawElement, filter.GetPhasesToFilter(ref drawParams));
            drawParams = new UIElementDrawParams(new UIElement(null, new ColumnHeader()), null);
            Assert.Equal(DrawPhase.None, filter.GetPhasesToFilter(ref drawParams));
        }

        [Fact]
        public void ArrowPointsTheSortWayInsideTheAlignedBand()
        {
            SortedDictionary<int, int> top, middle, bottom, descending;
            Assert.True(Draw(Header(SortIndicator.Ascending, VAlign.Top), out top));
            Assert.True(Draw(Header(SortIndicator.Ascending, VAlign.Middle), out middle));
            Assert.True(Draw(Header(SortIndicator.Ascending, VAlign.Bottom), out bottom));
            Assert.True(Draw(Header(SortIndicator.Descending, VAlign.Middle), out descending));

            // The 17 px band lies at the top, 5 px down or 10 px down, less 1 px top and bottom.
            Assert.InRange(top.Keys.First(), 1, top.Keys.Last());
            Assert.InRange(top.Keys.Last(), top.Keys.First(), 15);
            Assert.Equal(top.Keys.Select(y => y + 5), middle.Keys);
            Assert.Equal(top.Keys.Select(y => y + 10), bottom.Keys);
            Assert.Equal(middle.Keys, descending.Keys);

            Assert.True(middle.Values.First() < middle.Values.Last());
            Assert.True(descending.Values.First() > descending.Values.Last());
        }

        [Fact]
        public void NoArrowWithoutAColumnHeaderOrColumn()
        {
            SortedDictionary<int, int> darkRows;
            Assert.False(Draw(null, out darkRows));
            Assert.False(Draw(new ColumnHeader(), out darkRows));
            Assert.Empty(darkRows);
        }
    }
}

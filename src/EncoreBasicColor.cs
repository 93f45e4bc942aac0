using System.Drawing;

namespace Obtedex.EncoreBasic.Infrastructure.Utilities
{
    /// <summary>
    /// The colours in which error and success messages are displayed.
    /// </summary>
    public static class EncoreBasicColor
    {
        public static readonly Color ErrorForeColor = Color.DarkRed;
        public static readonly Color ErrorBackColor = Color.MistyRose;
        public static readonly Color SuccessForeColor = Color.DarkGreen;
        public static readonly Color SuccessBackColor = Color.Honeydew;
    }
}

using System.Drawing;

namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    /// <summary>
    /// The text of an information message and the colours it is displayed in.
    /// </summary>
    public class InfoMessageData
    {
        public string InfoText { get; set; }
        public Color InfoForeColor { get; set; }
        public Color InfoBackColor { get; set; }
    }
}

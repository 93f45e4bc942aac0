// Stand-in for the Infragistics.Win part of the Infragistics WinForms library, which no registry
// here serves: only the types and members SortIndicatorDrawFilter uses, and what a host needs to
// build them.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// The drawing phases a draw filter can take over.
    /// </summary>
    [Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawElement = 1,
    }

    public enum VAlign
    {
        Top,
        Middle,
        Bottom,
    }

    /// <summary>
    /// Lets a host replace the drawing of its elements.
    /// </summary>
    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    /// <summary>
    /// The element being drawn and the surface it is drawn on.
    /// </summary>
    public struct UIElementDrawParams
    {
        public UIElementDrawParams(UIElement element, Graphics graphics)
        {
            Element = element;
            Graphics = graphics;
        }

        public UIElement Element { get; private set; }
        public Graphics Graphics { get; private set; }
    }

    public class Appearance
    {
        public VAlign TextVAlign { get; set; }
    }

    /// <summary>
    /// A drawn element with an optional context object, inside its parent element.
    /// </summary>
    public class UIElement
    {
        private readonly UIElement parent;
        private readonly object context;

        public UIElement(UIElement parent, object context)
        {
            this.parent = parent;
            this.context = context;
        }

        public Rectangle Rect { get; set; }

        /// <summary>
        /// The context of the given type held by this element or the nearest parent; null when none.
        /// </summary>
        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.parent)
            {
                if (type.IsInstanceOfType(element.context))
                    return element.context;
            }
            return null;
        }
    }
}

// Stand-in for Infragistics (Infragistics.Win) written for this project.
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum GradientStyle { Default, Rectangular }

    public abstract class AppearanceBase : SubObjectBase
    {
        private object image;
        private Color backColor, backColor2;
        private GradientStyle backGradientStyle;

        /// <summary>An Image (other values are ignored).</summary>
        public object Image { get { return image; } set { image = value; NotifyChanged(); } }
        /// <summary>A colour with alpha 0 (or Color.Empty) means the default look.</summary>
        public Color BackColor { get { return backColor; } set { backColor = value; NotifyChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; NotifyChanged(); } }
        public GradientStyle BackGradientStyle { get { return backGradientStyle; } set { backGradientStyle = value; NotifyChanged(); } }
    }

    public class Appearance : AppearanceBase
    {
    }
}

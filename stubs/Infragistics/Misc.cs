// Stand-in for Infragistics (Infragistics.Win.Misc) written for this project.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A Label whose Appearance.BackColor paints its background.</summary>
    public class UltraLabel : Label
    {
        private AppearanceBase appearance;

        public UltraLabel()
        {
            Appearance = new Appearance();
        }

        public AppearanceBase Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= OnAppearanceChanged;
                appearance = value ?? new Appearance();
                appearance.Changed += OnAppearanceChanged;
                OnAppearanceChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only the appearance's BackColor is applied; Infragistics also draws its other settings,
        /// such as Image.
        /// </summary>
        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            if (appearance.BackColor.A == 0) ResetBackColor();
            else BackColor = appearance.BackColor;
            Invalidate();
        }
    }
}

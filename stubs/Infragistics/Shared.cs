// Stand-in for Infragistics (Infragistics.Shared) written for this project.
using System;

namespace Infragistics.Shared
{
    /// <summary>Base of the small setting objects (appearances, shared tool properties) that tell their owner when they change.</summary>
    public abstract class SubObjectBase
    {
        internal event EventHandler Changed;

        internal void NotifyChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }
}

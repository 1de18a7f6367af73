// Stand-in for Managed DirectX (Microsoft.DirectX.Direct3D), written for this project.
// It keeps what it is given and "renders" by painting the target control with the clear colour.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1 }
    [Flags] public enum CreateFlags { SoftwareVertexProcessing = 0x20 }
    public enum SwapEffect { Discard = 1 }
    public enum DepthFormat { D16 = 80 }
    [Flags] public enum ClearFlags { Target = 1, ZBuffer = 2 }
    public enum LightType { Directional = 3 }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public bool EnableAutoDepthStencil;
        public DepthFormat AutoDepthStencilFormat;
    }

    public struct Material
    {
        public Color Diffuse { get; set; }
        public Color Ambient { get; set; }
    }

    public class Transforms
    {
        public Matrix World { get; set; } = Matrix.Identity;
        public Matrix View { get; set; } = Matrix.Identity;
        public Matrix Projection { get; set; } = Matrix.Identity;
    }

    public class Light
    {
        public LightType Type { get; set; }
        public Color Diffuse { get; set; }
        public Vector3 Direction { get; set; }
        public bool Enabled { get; set; }
    }

    public class Lights
    {
        private readonly Light[] lights = new Light[8];

        public Light this[int index]
        {
            get { return lights[index] ?? (lights[index] = new Light()); }
        }
    }

    public class RenderStates
    {
        public Color Ambient { get; set; }
    }

    public class Device : IDisposable
    {
        private Control target;
        private Color clearColor = Color.Black;

        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags,
            params PresentParameters[] presentationParameters)
        {
            // The adapter, device type, flags and presentation parameters are ignored here,
            // whereas Managed DirectX uses them to create the Direct3D device.
            target = renderWindow;
        }

        public Transforms Transform { get; } = new Transforms();
        public Lights Lights { get; } = new Lights();
        public RenderStates RenderState { get; } = new RenderStates();
        public Material Material { get; set; }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            // Only the target colour is kept, and the depth value, stencil and ZBuffer flag are
            // ignored, whereas Direct3D clears those buffers when Clear is called.
            if ((flags & ClearFlags.Target) != 0)
                clearColor = color;
        }

        public void BeginScene() { }

        public void EndScene() { }

        public void Present()
        {
            // The BackColor setter repaints only when the colour changes, so nothing flickers.
            if (!target.IsDisposed && target.BackColor != clearColor)
                target.BackColor = clearColor;
            // A real Present waits for the vertical retrace; this keeps the caller's render loop from spinning.
            Thread.Sleep(15);
        }

        public void Dispose()
        {
            target = null;
        }
    }
}

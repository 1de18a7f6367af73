using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using IMUsimulator.Properties;

namespace IMUsimulator
{
    // 3Dモニタの描画 (Direct3D)
    public class Monitor3DDraw : IDisposable
    {
        private Device device;
        private Mesh mesh;
        private Material[] materials;
        private Form mainForm;

        // デバイス作成、カメラ・ライト設定、モデル(Xファイル)読込
        public bool InitializeApplication(Form form)
        {
            mainForm = form.MdiParent;
            try
            {
                PresentParameters pp = new PresentParameters();
                pp.Windowed = true;
                pp.SwapEffect = SwapEffect.Discard;
                pp.EnableAutoDepthStencil = true;
                pp.AutoDepthStencilFormat = DepthFormat.D16;
                device = new Device(0, DeviceType.Hardware, form, CreateFlags.SoftwareVertexProcessing, pp);

                // カメラ: 後方やや上から原点を見る
                device.Transform.View = Matrix.LookAtLH(new Vector3(0f, 3f, -8f), new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f));
                float aspect = (float)form.ClientSize.Width / Math.Max(1, form.ClientSize.Height);
                device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 4, aspect, 1f, 100f);

                // ライト
                device.Lights[0].Type = LightType.Directional;
                device.Lights[0].Diffuse = Color.White;
                device.Lights[0].Direction = new Vector3(0f, -1f, 1f);
                device.Lights[0].Enabled = true;
                device.RenderState.Ambient = Color.Gray;

                // モデル
                ExtendedMaterial[] exMaterials;
                string path = Path.Combine(Application.StartupPath, Settings.Default.XFile);
                mesh = Mesh.FromFile(path, MeshFlags.SystemMemory, device, out exMaterials);
                materials = new Material[exMaterials.Length];
                for (int i = 0; i < exMaterials.Length; i++)
                {
                    materials[i] = exMaterials[i].Material3D;
                    materials[i].Ambient = materials[i].Diffuse;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // 1フレーム描画
        public void MainLoop()
        {
            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.MidnightBlue, 1.0f, 0);
            device.BeginScene();

            // Model: nose +Z, up +Y, right wing +X. Azimuth (clockwise from north) is yaw about Y; the IMU's
            // pitch (nose up +) and roll (right wing down +) are negated, as Direct3D's positive turns about
            // X and Z (left-handed) put the nose down and the right wing up. Roll, then pitch, then yaw.
            IMUDef.ATTANGDATA ang = IMUDef.IMUData.attang;
            device.Transform.World = Matrix.RotationYawPitchRoll(ToRadian(ang.Azimuth), -ToRadian(ang.Pitch), -ToRadian(ang.Rool));

            for (int i = 0; i < materials.Length; i++)
            {
                device.Material = materials[i];
                mesh.DrawSubset(i);
            }

            device.EndScene();
            device.Present();
        }

        private static float ToRadian(double degree)
        {
            return (float)(degree * Math.PI / 180.0);
        }

        public void Dispose()
        {
            if (mesh != null) mesh.Dispose();
            if (device != null) device.Dispose();
            mesh = null;
            device = null;
            // The main window was closed in the caller's render loop, whose DoEvents took its quit message
            // under Mono, and the program's message loop would wait for ever: end the program here.
            if (mainForm != null && mainForm.IsDisposed)
                Environment.Exit(0);
        }
    }
}

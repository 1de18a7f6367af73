// Stand-in for Managed DirectX (Microsoft.DirectX.Direct3D), written for this project.
// Reads a DirectX .x file only far enough to check its header and find its materials.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Microsoft.DirectX.Direct3D
{
    [Flags] public enum MeshFlags { SystemMemory = 0x110 }

    public struct ExtendedMaterial
    {
        public Material Material3D { get; set; }
    }

    public class Mesh : IDisposable
    {
        private readonly int subsets;

        private Mesh(int subsets)
        {
            this.subsets = subsets;
        }

        public static Mesh FromFile(string filename, MeshFlags options, Device device, out ExtendedMaterial[] materials)
        {
            string text = File.ReadAllText(filename);
            if (!text.StartsWith("xof "))
                throw new InvalidDataException("Not a DirectX .x file: " + filename);

            // "Material {" or "Material name {", but not the "template Material {" declaration.
            MatchCollection blocks = Regex.Matches(text, @"(?<!template\s+)\bMaterial([ \t]+\w+)?\s*\{([^{}]*)");
            materials = new ExtendedMaterial[Math.Max(1, blocks.Count)];
            for (int i = 0; i < materials.Length; i++)
            {
                Color diffuse = Color.White;
                if (i < blocks.Count)
                {
                    MatchCollection n = Regex.Matches(blocks[i].Groups[2].Value, @"-?\d+(\.\d+)?([eE][-+]?\d+)?");
                    if (n.Count >= 4)
                        diffuse = Color.FromArgb(Channel(n[3].Value), Channel(n[0].Value), Channel(n[1].Value), Channel(n[2].Value));
                }
                materials[i] = new ExtendedMaterial { Material3D = new Material { Diffuse = diffuse } };
            }
            return new Mesh(materials.Length);
        }

        private static int Channel(string value)
        {
            double v = double.Parse(value, CultureInfo.InvariantCulture);
            return (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
        }

        /// <summary>
        /// Only the index is checked and nothing is drawn, whereas Managed DirectX draws the faces
        /// of that subset through its device.
        /// </summary>
        public void DrawSubset(int attributeID)
        {
            if (attributeID < 0 || attributeID >= subsets)
                throw new ArgumentOutOfRangeException("attributeID");
        }

        public void Dispose() { }
    }
}

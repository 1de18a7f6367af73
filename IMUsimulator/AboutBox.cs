/*
 * Builds a fixed-size, non-resizable dialog that shows the product name and the version number
 * read from the running assembly's attributes. The product name also serves as the window title,
 * and the OK button closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IMUsimulator
{
    /// <summary>
    /// バージョン情報ダイアログ: the program's name and version from the assembly.
    /// </summary>
    public class AboutBox : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button btnOK;

        public AboutBox()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // The product attribute is read once and used both for the first label and for the
            // window title at the end of the constructor.
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));

            this.lblProduct = new Label();
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new Point(20, 20);
            this.lblProduct.Text = product.Product;

            this.lblVersion = new Label();
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(20, 50);
            this.lblVersion.Text = "Version " + asm.GetName().Version.ToString();

            this.btnOK = new Button();
            this.btnOK.Location = new Point(195, 85);
            this.btnOK.Text = "OK";
            // Setting DialogResult on the button makes ShowDialog close and return OK when it is
            // clicked. AcceptButton below makes Enter do the same.
            this.btnOK.DialogResult = DialogResult.OK;

            this.Text = product.Product;
            this.ClientSize = new Size(290, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.btnOK;
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
        }
    }
}

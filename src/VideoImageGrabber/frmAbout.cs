/*
 * Shows the executing assembly's product name and version in the About dialog's labels.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace VideoImageGrabber
{
    public partial class frmAbout : System.Windows.Forms.Form
    {
        public frmAbout()
        {
            // Creates the labels, so it must run before they are set.
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            lblName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = "Version " + asm.GetName().Version.ToString();
        }
    }
}

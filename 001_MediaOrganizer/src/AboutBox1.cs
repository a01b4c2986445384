using System;
using System.Reflection;
using System.Windows.Forms;

namespace Media_Organizer
{
	/// <summary>
	/// Shows the product, version, copyright and description of the program's assembly.
	/// </summary>
	partial class AboutBox1 : Form
	{
		public AboutBox1()
		{
			InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			this.Text = "About " + AssemblyProduct;
			this.labelProductName.Text = AssemblyProduct;
			this.labelVersion.Text = "Version " + assembly.GetName().Version;
			this.labelCopyright.Text = Attribute<AssemblyCopyrightAttribute>() == null ? "" : Attribute<AssemblyCopyrightAttribute>().Copyright;
			this.textBoxDescription.Text = Attribute<AssemblyDescriptionAttribute>() == null ? "" : Attribute<AssemblyDescriptionAttribute>().Description;
		}

		/// <summary>
		/// Returns the first attribute of type T declared on the executing assembly, without
		/// inherited ones, or null when the assembly has none.
		/// </summary>
		private static T Attribute<T>() where T : Attribute
		{
			object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), false);
			return attributes.Length == 0 ? null : (T)attributes[0];
		}

		public string AssemblyProduct
		{
			get { return Attribute<AssemblyProductAttribute>() == null ? "" : Attribute<AssemblyProductAttribute>().Product; }
		}
	}
}

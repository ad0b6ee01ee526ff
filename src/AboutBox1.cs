using System;
using System.Reflection;
using System.Windows.Forms;

namespace SelreTor
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.Text = "About " + GetAttribute<AssemblyTitleAttribute>(assembly).Title;
            this.LabelTitle.Text = GetAttribute<AssemblyTitleAttribute>(assembly).Title;
            this.LabelVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.LabelCopyright.Text = GetAttribute<AssemblyCopyrightAttribute>(assembly).Copyright;
            this.TextBoxDescription.Text = GetAttribute<AssemblyDescriptionAttribute>(assembly).Description;
        }

        /// <summary>
        /// Returns null when the assembly lacks the attribute, and the constructor then throws when
        /// it reads .Title or a similar property.
        /// </summary>
        static T GetAttribute<T>(Assembly assembly) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}

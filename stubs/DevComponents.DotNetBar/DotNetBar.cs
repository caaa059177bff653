// Stand-in for the DevComponents.DotNetBar toolkit, which no registry serves: the few members
// the program calls, handing on to WinForms.
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Keeps the bars of a form and saves or restores which of them are shown.
    /// </summary>
    public class DotNetBarManager
    {
        private readonly List<Bar> bars = new List<Bar>();

        public List<Bar> Bars
        {
            get { return this.bars; }
        }

        /// <summary>
        /// Writes each bar's name and visibility; LoadLayout reads it back.
        /// </summary>
        public void SaveLayout(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            foreach (Bar bar in this.bars)
            {
                XmlElement element = doc.CreateElement("Bar");
                element.SetAttribute("Name", bar.Name);
                element.SetAttribute("Visible", bar.Visible.ToString());
                root.AppendChild(element);
            }
            doc.Save(path);
        }

        /// <summary>
        /// Shows or hides each known bar as the file says; a missing file throws FileNotFoundException.
        /// </summary>
        public void LoadLayout(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Bar"))
            {
                Bar bar = this.bars.Find(b => b.Name == element.GetAttribute("Name"));
                if (bar != null)
                {
                    bar.Visible = bool.Parse(element.GetAttribute("Visible"));
                }
            }
        }
    }

    /// <summary>
    /// A place where bars dock.
    /// </summary>
    public class DockSite
    {
    }

    /// <summary>
    /// A tool bar.
    /// </summary>
    public class Bar : ToolStrip
    {
    }

    /// <summary>
    /// A button on a bar.
    /// </summary>
    public class ButtonItem : ToolStripButton
    {
    }
}

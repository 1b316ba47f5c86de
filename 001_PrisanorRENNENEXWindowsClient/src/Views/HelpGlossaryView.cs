/*
 * Reads Glossary.xml from the help folder once, in the constructor. It fills a term list docked on
 * the left and a read-only definition box filling the rest. Each term's name attribute is added to
 * the list, and its trimmed text goes into mDefinitions at the same index.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// The terms of Help/Glossary.xml; choosing one shows its definition.
    /// </summary>
    public class HelpGlossaryView : ViewControl
    {
        private ListBox lstTerms = new ListBox();
        private TextBox txtDefinition = new TextBox();
        private List<string> mDefinitions = new List<string>();

        public HelpGlossaryView()
        {
            lstTerms.Dock = DockStyle.Left;
            lstTerms.Width = 220;
            lstTerms.IntegralHeight = false;
            // Relies on list index i matching mDefinitions[i]. With no selection, the box is
            // empty.
            lstTerms.SelectedIndexChanged += delegate { txtDefinition.Text = lstTerms.SelectedIndex < 0 ? "" : mDefinitions[lstTerms.SelectedIndex]; };
            txtDefinition.Multiline = true;
            txtDefinition.ReadOnly = true;
            txtDefinition.BackColor = System.Drawing.SystemColors.Window;
            txtDefinition.Dock = DockStyle.Fill;
            this.Controls.Add(txtDefinition);
            this.Controls.Add(lstTerms);
            string path = Path.Combine(HelpAndSupportView.HelpFolder, "Glossary.xml");
            // Without the file, the list stays empty.
            if (!File.Exists(path)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // Only term elements directly under the root element are read.
            foreach (XmlElement term in doc.DocumentElement.SelectNodes("term"))
            {
                mDefinitions.Add(term.InnerText.Trim());
                lstTerms.Items.Add(term.GetAttribute("name"));
            }
            // Selecting the first term shows its definition at once.
            if (lstTerms.Items.Count > 0) lstTerms.SelectedIndex = 0;
        }
    }
}

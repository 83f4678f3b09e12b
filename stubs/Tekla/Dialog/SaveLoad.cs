// Stand-in for the structural CAD host's settings bar, which can't run here: Save, Load and Save as
// write the form's attribute values to a file of the chosen name in the current folder, and read
// them back; Help opens the help address.
using System;
using System.IO;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    /// <summary>
    /// Each button calls SaveNamed or LoadNamed, which pass the file named by the entered text, a
    /// dot and the form's type name to that form's SaveAttributes or LoadAttributes; an empty name
    /// saves nothing, a missing file loads nothing, and the control must sit on an
    /// ApplicationFormBase.
    /// </summary>
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum
        {
            General
        }

        private readonly ComboBox names = new ComboBox { Location = new System.Drawing.Point(115, 11), Width = 110, Text = "standard" };
        private readonly TextBox saveAsName = new TextBox { Location = new System.Drawing.Point(295, 11), Width = 100 };

        public HelpFileTypeEnum HelpFileType { get; set; }
        public string HelpKeyword { get; set; }
        public string HelpUrl { get; set; }
        public string UserDefinedHelpFilePath { get; set; }

        public string SaveAsText
        {
            get { return saveAsName.Text; }
            set { saveAsName.Text = value; }
        }

        public event EventHandler AttributesLoaded;
        public event EventHandler AttributesSavedAs;
        public event EventHandler AttributesSaveClicked;

        public SaveLoad()
        {
            AddButton("Save", 5, (sender, e) => SaveNamed(names.Text, AttributesSaveClicked));
            AddButton("Load", 60, (sender, e) => LoadNamed(names.Text));
            AddButton("Save as", 230, (sender, e) => SaveNamed(saveAsName.Text, AttributesSavedAs));
            AddButton("Help", 400, (sender, e) => Help.ShowHelp(this, HelpUrl));
            Controls.Add(names);
            Controls.Add(saveAsName);
        }

        // Lists the names saved for this form when it opens
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (string file in Directory.GetFiles(".", "*" + Extension()))
            {
                names.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
        }

        private void AddButton(string text, int left, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new System.Drawing.Point(left, 10), Width = text.Length > 4 ? 60 : 50 };
            button.Click += click;
            Controls.Add(button);
        }

        private void SaveNamed(string name, EventHandler saving)
        {
            if (name == "") return;
            if (saving != null) saving(this, EventArgs.Empty);
            ((ApplicationFormBase)FindForm()).SaveAttributes(name + Extension());
            if (!names.Items.Contains(name)) names.Items.Add(name);
            names.Text = name;
        }

        private void LoadNamed(string name)
        {
            if (!File.Exists(name + Extension())) return;
            ((ApplicationFormBase)FindForm()).LoadAttributes(name + Extension());
            if (AttributesLoaded != null) AttributesLoaded(this, EventArgs.Empty);
        }

        private string Extension()
        {
            return "." + FindForm().GetType().Name;
        }
    }
}

// Stand-in for the structural CAD host's dialog base, which can't run here: it keeps the values of
// the controls that have an attribute name, and writes them to a settings file and reads them back
// for SaveLoad. A value is a text box's Text or a combo box's SelectedIndex.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    public class ApplicationFormBase : Form
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();
        private readonly Dictionary<Control, object> attributeValues = new Dictionary<Control, object>();

        /// <summary>
        /// Takes the starting value of every control that has an attribute name.
        /// </summary>
        public void InitializeForm()
        {
            foreach (Control control in structuresExtender.AttributeNames.Keys)
            {
                attributeValues[control] = ValueOf(control);
            }
        }

        public T GetAttributeValue<T>(Control control)
        {
            object value;
            if (!attributeValues.TryGetValue(control, out value)) return default(T);
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public T GetAttributeValue<T>(string attributeName)
        {
            Control control = ControlNamed(attributeName);
            return control == null ? default(T) : GetAttributeValue<T>(control);
        }

        public void SetAttributeValue(Control control, object value)
        {
            attributeValues[control] = value;
            ComboBox box = control as ComboBox;
            if (box == null)
            {
                control.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
                return;
            }
            int index = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (index < box.Items.Count) box.SelectedIndex = index;
        }

        // Writes each attribute name with its control's value, one a line
        internal void SaveAttributes(string fileName)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<Control, string> pair in structuresExtender.AttributeNames)
            {
                attributeValues[pair.Key] = ValueOf(pair.Key);
                lines.Add(pair.Value + "=" + Convert.ToString(attributeValues[pair.Key], CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(fileName, lines);
        }

        internal void LoadAttributes(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                int split = line.IndexOf('=');
                Control control = ControlNamed(line.Substring(0, split));
                if (control != null) SetAttributeValue(control, line.Substring(split + 1));
            }
        }

        private Control ControlNamed(string attributeName)
        {
            return structuresExtender.AttributeNames.FirstOrDefault(pair => pair.Value == attributeName).Key;
        }

        private static object ValueOf(Control control)
        {
            ComboBox box = control as ComboBox;
            return box == null ? (object)control.Text : box.SelectedIndex;
        }
    }

    public class StructuresExtender
    {
        // The controls that have an attribute name, in the order they were named
        internal readonly Dictionary<Control, string> AttributeNames = new Dictionary<Control, string>();

        public void SetAttributeName(Control control, string name)
        {
            if (name != null) AttributeNames[control] = name;
        }

        // The type and bind property names are hidden strings in this program, so values are bound
        // by the control's type instead, and these are not needed.
        public void SetAttributeTypeName(Control control, string name)
        {
        }

        public void SetBindPropertyName(Control control, string name)
        {
        }
    }
}

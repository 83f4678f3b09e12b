using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace cs_net_lib
{
    //CLASS: UIPosition
    /// <summary>
    /// Opens a form where it was when it was last closed. The location is kept in a small file of
    /// the user's, one for each form type.
    /// </summary>
    public class UIPosition
    {
        #region Fields

        private readonly Form form;
        private readonly string fileName;
        #endregion

        #region Constructor

        public UIPosition(Form form, bool restorePosition)
        {
            this.form = form;
            this.fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), form.GetType().FullName + ".position");
            if (restorePosition)
            {
                form.Load += FormLoad;
                form.FormClosed += FormClosed;
            }
        }
        #endregion

        #region Members

        private void FormLoad(object sender, EventArgs e)
        {
            if (!File.Exists(fileName)) return;

            string[] xy = File.ReadAllText(fileName).Split(',');
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(int.Parse(xy[0], CultureInfo.InvariantCulture), int.Parse(xy[1], CultureInfo.InvariantCulture));
        }

        private void FormClosed(object sender, FormClosedEventArgs e)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllText(fileName, string.Format(CultureInfo.InvariantCulture, "{0},{1}", form.Location.X, form.Location.Y));
        }
        #endregion
    }
}

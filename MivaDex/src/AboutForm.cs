/*
 * Builds a fixed-size dialog, centered on its parent, that shows a localized title, a localized
 * program name and the version of the assembly that holds MarsForm. A single OK button closes it.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace MivaDex
{
    /// <summary>
    /// О программе: название и версия программы.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            ResourceManager LocRM = new ResourceManager("MivaDex.TextItems", typeof(MarsForm).Assembly);
            Text = LocRM.GetString("AboutTitleString");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 120);

            Label name = new Label { Text = LocRM.GetString("DrasaNiaUPPUString"), Left = 10, Top = 10, Width = 340, Height = 40 };
            // The version number is read from the assembly metadata, not from the resources.
            Label version = new Label { Text = "MivaDex, " + LocRM.GetString("VersionString") + " " + typeof(MarsForm).Assembly.GetName().Version, Left = 10, Top = 55, Width = 340 };
            Button ok = new Button { Text = LocRM.GetString("OkButtonString"), DialogResult = DialogResult.OK, Left = 265, Top = 85, Width = 85 };
            Controls.AddRange(new Control[] { name, version, ok });
            AcceptButton = ok;
            // Esc and Enter both press OK, so the dialog returns DialogResult.OK either way.
            CancelButton = ok;
        }
    }
}

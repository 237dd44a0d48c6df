/*
 * Lets the user edit a device's name, IP address and port in a fixed dialog. The caller sets the
 * public fields first, and the Load handler copies them into the controls. The OK handler copies
 * back only the three editable values. The fields therefore change only when OK is pressed, and
 * Cancel leaves them as the caller set them.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace MivaDex
{
    /// <summary>
    /// Свойства ПТНЧ: имя, IP-адрес и порт изменяются, версия и номер только показываются.
    /// Поля заполняет и читает MarsForm.DevicePropertiesMenuItem_Click.
    /// </summary>
    public class DevicePropertiesForm : Form
    {
        /// <summary>
        /// These must be set before the form loads, because Load reads them only once.
        /// </summary>
        public string ptnc_name, ip, version;
        public int port;
        public ushort number;

        private ResourceManager LocRM = new ResourceManager("MivaDex.TextItems", typeof(MarsForm).Assembly);
        private TextBox NameBox, IpBox, VersionBox, NumberBox;
        private NumericUpDown PortBox;

        public DevicePropertiesForm()
        {
            Text = LocRM.GetString("ParamsMenuItem");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(330, 190);

            NameBox = AddBox(LocRM.GetString("NameString"), 10);
            IpBox = AddBox(LocRM.GetString("IPAddressString"), 40);
            Controls.Add(new Label { Text = LocRM.GetString("PortString"), Left = 10, Top = 73, Width = 140 });
            // Minimum stays at its default of 0, so port must lie within 0..65535 when Load
            // assigns it, or NumericUpDown throws ArgumentOutOfRangeException.
            PortBox = new NumericUpDown { Left = 150, Top = 70, Width = 170, Maximum = 65535 };
            Controls.Add(PortBox);
            VersionBox = AddBox(LocRM.GetString("VersionString"), 100);
            NumberBox = AddBox(LocRM.GetString("SerialNumberString"), 130);
            // These boxes are read-only, and OkButton_Click does not copy them back, so version
            // and number pass through unchanged.
            VersionBox.ReadOnly = NumberBox.ReadOnly = true;

            Button ok = new Button { Text = LocRM.GetString("OkButtonString"), DialogResult = DialogResult.OK, Left = 140, Top = 160, Width = 85 };
            Button cancel = new Button { Text = LocRM.GetString("CancelButtonString"), DialogResult = DialogResult.Cancel, Left = 235, Top = 160, Width = 85 };
            ok.Click += new EventHandler(OkButton_Click);
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Load += new EventHandler(DevicePropertiesForm_Load);
        }

        private TextBox AddBox(string text, int top)
        {
            TextBox box = new TextBox { Left = 150, Top = top, Width = 170 };
            // The label sits 3 pixels lower than its box so that its text lines up with the box's
            // text.
            Controls.Add(new Label { Text = text, Left = 10, Top = top + 3, Width = 140 });
            Controls.Add(box);
            return box;
        }

        private void DevicePropertiesForm_Load(object sender, EventArgs e)
        {
            NameBox.Text = ptnc_name;
            IpBox.Text = ip;
            PortBox.Value = port;
            VersionBox.Text = version;
            NumberBox.Text = Convert.ToString(number);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            ptnc_name = NameBox.Text;
            // The address is taken as typed; nothing here checks that it is valid.
            ip = IpBox.Text;
            port = (int)PortBox.Value;
        }
    }
}

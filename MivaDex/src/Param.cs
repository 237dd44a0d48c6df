/*
 * Edits the serial links of three devices and the signal adjustment options. The caller sets the
 * public fields and shows the dialog. `Param_Load` copies the fields into the controls, and
 * `OkButton_Click` copies them back before the dialog closes with OK. On Cancel the fields keep
 * the values the caller set.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;

namespace MivaDex
{
    /// <summary>
    /// Параметры связи (порты и скорости эталона, генератора и ИВТМ-7, адрес и признак
    /// использования ИВТМ-7) и подстройки сигнала. Поля заполняет и читает
    /// MarsForm.ParamsMenuItem_Click; на OK поля принимают значения из элементов формы.
    /// </summary>
    public class Param : Form
    {
        public string et_port, gen_port, meteo_port;
        public int et_rate, gen_rate, meteo_rate;
        /// <summary>
        /// Limited to 0..65535 by `AddressBox`, so the decimal conversion on OK always fits.
        /// </summary>
        public ushort meteo_net_address;
        public bool is_meteo_device_enabled;
        /// <summary>
        /// Each flag is bound to one check box of the adjustment group: `Pchek` to power, `Uchek`
        /// to voltage, `Ichek` to current and `Achek` to angle correction.
        /// </summary>
        public bool Podstr, Pchek, Uchek, Ichek, Achek;
        /// <summary>
        /// Both must lie in 0..100, the range of their boxes. Otherwise the assignment in
        /// `Param_Load` throws.
        /// </summary>
        public int NumZam, NumPause;

        /// <summary>
        /// The fixed rate list. `SetRate` appends any other stored rate so it can still be shown
        /// and returned.
        /// </summary>
        private static readonly int[] Rates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        private ResourceManager LocRM = new ResourceManager("MivaDex.TextItems", typeof(MarsForm).Assembly);
        private ComboBox EtPortBox, GenPortBox, MeteoPortBox, EtRateBox, GenRateBox, MeteoRateBox;
        private NumericUpDown AddressBox, NumZamBox, NumPauseBox;
        private CheckBox MeteoCheckBox, PodstrCheckBox, PCheckBox, UCheckBox, ICheckBox, ACheckBox;

        public Param()
        {
            Text = LocRM.GetString("ParamsMenuItem");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(700, 330);

            // Three device groups, each 220 wide, side by side at left 10, 240 and 470.
            AddDevice(LocRM.GetString("EtalonString"), 10, out EtPortBox, out EtRateBox);
            AddDevice(LocRM.GetString("GeneratorString"), 240, out GenPortBox, out GenRateBox);
            GroupBox meteo = AddDevice(LocRM.GetString("MeteoParametersString"), 470, out MeteoPortBox, out MeteoRateBox);
            // The meteo group is made taller to fit the address and enable rows. The adjustment
            // group starts at top 170, below it.
            meteo.Height = 150;
            AddLabel(meteo, LocRM.GetString("NetAddressString"), 10, 80, 110);
            AddressBox = new NumericUpDown { Left = 120, Top = 78, Width = 90, Maximum = 65535 };
            MeteoCheckBox = new CheckBox { Text = LocRM.GetString("MeteoDeviceEnabledString"), Left = 10, Top = 110, Width = 200 };
            meteo.Controls.AddRange(new Control[] { AddressBox, MeteoCheckBox });

            GroupBox podstr = new GroupBox { Text = LocRM.GetString("RetrainingString"), Left = 10, Top = 170, Width = 680, Height = 110 };
            PodstrCheckBox = new CheckBox { Text = LocRM.GetString("RetrainingString"), Left = 10, Top = 20, Width = 200 };
            UCheckBox = new CheckBox { Text = LocRM.GetString("VoltageCorrectionString"), Left = 10, Top = 45, Width = 200 };
            ICheckBox = new CheckBox { Text = LocRM.GetString("CurrentCorrectionString"), Left = 10, Top = 70, Width = 200 };
            ACheckBox = new CheckBox { Text = LocRM.GetString("AngleCorrectionString"), Left = 220, Top = 45, Width = 200 };
            PCheckBox = new CheckBox { Text = LocRM.GetString("PowerCorrectionString"), Left = 220, Top = 70, Width = 200 };
            AddLabel(podstr, LocRM.GetString("NumMsrString"), 430, 22, 170);
            NumZamBox = new NumericUpDown { Left = 600, Top = 20, Width = 70, Maximum = 100 };
            AddLabel(podstr, LocRM.GetString("PauseBeforeAverageString"), 430, 57, 170);
            NumPauseBox = new NumericUpDown { Left = 600, Top = 55, Width = 70, Maximum = 100 };
            podstr.Controls.AddRange(new Control[] { PodstrCheckBox, UCheckBox, ICheckBox, ACheckBox, PCheckBox, NumZamBox, NumPauseBox });

            Button ok = new Button { Text = LocRM.GetString("OkButtonString"), DialogResult = DialogResult.OK, Left = 510, Top = 292, Width = 85 };
            Button cancel = new Button { Text = LocRM.GetString("CancelButtonString"), DialogResult = DialogResult.Cancel, Left = 605, Top = 292, Width = 85 };
            ok.Click += new EventHandler(OkButton_Click);
            Controls.AddRange(new Control[] { podstr, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Load += new EventHandler(Param_Load);
        }

        private GroupBox AddDevice(string title, int left, out ComboBox port, out ComboBox rate)
        {
            GroupBox g = new GroupBox { Text = title, Left = left, Top = 10, Width = 220, Height = 80 };
            AddLabel(g, LocRM.GetString("PortString"), 10, 22, 110);
            // The port box keeps the editable drop-down style, so a port absent from
            // `GetPortNames` at construction can still be typed or kept.
            port = new ComboBox { Left = 120, Top = 20, Width = 90 };
            port.Items.AddRange(SerialPort.GetPortNames());
            AddLabel(g, LocRM.GetString("CommunicationSpeedString"), 10, 52, 110);
            // `DropDownList` limits the choice to listed rates. Once `SetRate` has selected one,
            // `SelectedItem` cannot be left empty.
            rate = new ComboBox { Left = 120, Top = 50, Width = 90, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (int r in Rates)
                rate.Items.Add(r);
            g.Controls.AddRange(new Control[] { port, rate });
            Controls.Add(g);
            return g;
        }

        private static void AddLabel(Control parent, string text, int left, int top, int width)
        {
            parent.Controls.Add(new Label { Text = text, Left = left, Top = top, Width = width });
        }

        private static void SetRate(ComboBox box, int rate)
        {
            // Items are boxed ints, so `Contains` and `SelectedItem` compare by value. For
            // example, a stored 250000 is appended and selected.
            if (!box.Items.Contains(rate))
                box.Items.Add(rate);
            box.SelectedItem = rate;
        }

        private void Param_Load(object sender, EventArgs e)
        {
            // Set through `Text`, so a stored port name shows even when it is not in the list.
            EtPortBox.Text = et_port;
            GenPortBox.Text = gen_port;
            MeteoPortBox.Text = meteo_port;
            SetRate(EtRateBox, et_rate);
            SetRate(GenRateBox, gen_rate);
            SetRate(MeteoRateBox, meteo_rate);
            AddressBox.Value = meteo_net_address;
            MeteoCheckBox.Checked = is_meteo_device_enabled;
            PodstrCheckBox.Checked = Podstr;
            PCheckBox.Checked = Pchek;
            UCheckBox.Checked = Uchek;
            ICheckBox.Checked = Ichek;
            ACheckBox.Checked = Achek;
            NumZamBox.Value = NumZam;
            NumPauseBox.Value = NumPause;
        }

        /// <summary>
        /// Runs from the OK button's `Click`, before the modal loop sees the dialog result. So the
        /// fields are updated by the time `ShowDialog` returns OK.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            et_port = EtPortBox.Text;
            gen_port = GenPortBox.Text;
            meteo_port = MeteoPortBox.Text;
            // Unboxes the int that `SetRate` selected or that the user picked from the list.
            et_rate = (int)EtRateBox.SelectedItem;
            gen_rate = (int)GenRateBox.SelectedItem;
            meteo_rate = (int)MeteoRateBox.SelectedItem;
            meteo_net_address = (ushort)AddressBox.Value;
            is_meteo_device_enabled = MeteoCheckBox.Checked;
            Podstr = PodstrCheckBox.Checked;
            Pchek = PCheckBox.Checked;
            Uchek = UCheckBox.Checked;
            Ichek = ICheckBox.Checked;
            Achek = ACheckBox.Checked;
            // Integer parts of the box values, which lie in 0..100.
            NumZam = (int)NumZamBox.Value;
            NumPause = (int)NumPauseBox.Value;
        }
    }
}

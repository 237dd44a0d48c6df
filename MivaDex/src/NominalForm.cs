/*
 * Lets the user edit the list of nominal modes that MarsForm passes in. Each change is written
 * straight back into the caller's blocks. `shown` maps each list row to its block. When the user
 * picks a row, `ModeListBox_SelectedIndexChanged` copies that block into the boxes under the
 * `loading` guard. `Value_Changed` then writes every box back into the selected block. Adding and
 * deleting both rebuild the list through `FillList`, which also sets the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace MivaDex
{
    /// <summary>
    /// Номинальные режимы методики. MarsForm.NomButton_Click передает MetodType и блоки режимов
    /// (номера 1..N); форма изменяет блоки на месте, новые добавляет в конец NominalBlock с
    /// номером Count + 1, удаленные не убирает, а помечает del (по ним удаляются профили режима).
    /// Тип режима и постоянная счетчика показываются только для счетчиков (MetodType 0).
    /// </summary>
    public class NominalForm : Form
    {
        public int MetodType;
        public List<__NominalData> NominalBlock = new List<__NominalData>();

        private ResourceManager LocRM = new ResourceManager("MivaDex.TextItems", typeof(MarsForm).Assembly);
        // неудаленные режимы в порядке списка ModeListBox
        private List<__NominalData> shown = new List<__NominalData>();
        /// <summary>
        /// True only while a mode is being copied into the boxes. Each assignment there fires
        /// `ValueChanged`. Without the guard, setting `UnomBox` would recompute and overwrite the
        /// stored line voltage, and the other fields would be written back half-loaded.
        /// </summary>
        private bool loading;
        private ListBox ModeListBox;
        private Button DeleteButton;
        private NumericUpDown UnomBox, ULinnomBox, InomBox, FnomBox, ConstBox;
        private ComboBox TypeComboBox;
        private Label ConstLabel, TypeLabel;

        public NominalForm()
        {
            Text = LocRM.GetString("NominalFormString1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(610, 260);

            ModeListBox = new ListBox { Left = 10, Top = 10, Width = 230, Height = 200 };
            ModeListBox.SelectedIndexChanged += new EventHandler(ModeListBox_SelectedIndexChanged);
            Button add = new Button { Text = LocRM.GetString("AddNominalString"), Left = 10, Top = 222, Width = 110 };
            add.Click += new EventHandler(AddButton_Click);
            DeleteButton = new Button { Text = LocRM.GetString("DeleteNominalString"), Left = 130, Top = 222, Width = 110 };
            DeleteButton.Click += new EventHandler(DeleteButton_Click);
            Controls.AddRange(new Control[] { ModeListBox, add, DeleteButton });

            // The labels of these four rows are discarded. Only `ConstLabel` is kept, because it
            // is hidden for non-meter methods.
            UnomBox = AddBox(LocRM.GetString("PhaseVoltageString") + ", " + LocRM.GetString("VoltString"), 10, 2, out _);
            ULinnomBox = AddBox(LocRM.GetString("LineVoltageString") + ", " + LocRM.GetString("VoltString"), 40, 2, out _);
            InomBox = AddBox(LocRM.GetString("CurrentString") + ", " + LocRM.GetString("AmperString"), 70, 3, out _);
            FnomBox = AddBox(LocRM.GetString("FreqString") + ", " + LocRM.GetString("HertsString"), 100, 2, out _);
            ConstBox = AddBox(LocRM.GetString("ConstString"), 130, 3, out ConstLabel);
            TypeLabel = new Label { Text = LocRM.GetString("CalibrationModeString"), Left = 250, Top = 163, Width = 170 };
            TypeComboBox = new ComboBox { Left = 420, Top = 160, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
            // Item order is the index stored in `__NominalData.Type`, so `Type` must lie in 0..3
            // for `SelectedIndex` to accept it.
            TypeComboBox.Items.AddRange(new object[] { LocRM.GetString("ErrorCalibrationMode"), LocRM.GetString("SamohodMode"),
                LocRM.GetString("ChuvstvMode"), LocRM.GetString("MeterMechString") });
            TypeComboBox.SelectedIndexChanged += new EventHandler(Value_Changed);
            Controls.AddRange(new Control[] { TypeLabel, TypeComboBox });

            Button ok = new Button { Text = LocRM.GetString("OkButtonString"), DialogResult = DialogResult.OK, Left = 420, Top = 222, Width = 85 };
            Button cancel = new Button { Text = LocRM.GetString("CancelButtonString"), DialogResult = DialogResult.Cancel, Left = 515, Top = 222, Width = 85 };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Load += new EventHandler(NominalForm_Load);
        }

        private NumericUpDown AddBox(string text, int top, int decimals, out Label label)
        {
            // Minimum stays at the default 0. A mode value below 0 or above 1000000 makes the
            // `Value` assignment in `ModeListBox_SelectedIndexChanged` throw.
            NumericUpDown box = new NumericUpDown { Left = 420, Top = top, Width = 180, DecimalPlaces = decimals, Maximum = 1000000 };
            box.ValueChanged += new EventHandler(Value_Changed);
            label = new Label { Text = text, Left = 250, Top = top + 3, Width = 170 };
            Controls.Add(label);
            Controls.Add(box);
            return box;
        }

        private void NominalForm_Load(object sender, EventArgs e)
        {
            // The hidden boxes are still loaded and read back, so `Const` and `Type` of transducer
            // modes are rewritten with their own values.
            ConstLabel.Visible = ConstBox.Visible = TypeLabel.Visible = TypeComboBox.Visible = (MetodType == 0);
            FillList(0);
        }

        private string ModeText(__NominalData d)
        {
            return Convert.ToString(d.number) + ": " + Convert.ToString(d.Unom) + " " + LocRM.GetString("VoltString") + ", " +
                Convert.ToString(d.Inom) + " " + LocRM.GetString("AmperString");
        }

        /// <summary>
        /// Rebuilds `shown` and the list rows together, so list index i always refers to
        /// `shown[i]`. `index` is clamped to the last row. For example, deleting row 2 of three
        /// leaves two rows, and Min(2, 1) selects row 1.
        /// </summary>
        private void FillList(int index)
        {
            shown.Clear();
            ModeListBox.Items.Clear();
            foreach (__NominalData d in NominalBlock)
                if (!d.del)
                {
                    shown.Add(d);
                    ModeListBox.Items.Add(ModeText(d));
                }
            // последний режим не удаляется: главной форме нужен хотя бы один
            DeleteButton.Enabled = shown.Count > 1;
            // With no shown modes nothing is selected, and `Value_Changed` ignores edits.
            if (shown.Count > 0)
                ModeListBox.SelectedIndex = Math.Min(index, shown.Count - 1);
        }

        private void ModeListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while `Items.Clear` runs in `FillList`.
            if (ModeListBox.SelectedIndex < 0)
                return;
            __NominalData d = shown[ModeListBox.SelectedIndex];
            loading = true;
            UnomBox.Value = (decimal)d.Unom;
            ULinnomBox.Value = (decimal)d.ULinnom;
            InomBox.Value = (decimal)d.Inom;
            FnomBox.Value = (decimal)d.Fnom;
            ConstBox.Value = (decimal)d.Const;
            TypeComboBox.SelectedIndex = d.Type;
            loading = false;
        }

        /// <summary>
        /// Every field is read back from the boxes on any change, not just the one that raised the
        /// event. The row text is refreshed afterwards.
        /// </summary>
        private void Value_Changed(object sender, EventArgs e)
        {
            if (loading || ModeListBox.SelectedIndex < 0)
                return;
            // `__NominalData` is a reference type: `shown[index].del = true` would not compile on
            // a struct. So `d` is the same object held in `NominalBlock`.
            __NominalData d = shown[ModeListBox.SelectedIndex];
            if (sender == UnomBox)
            {
                // линейное напряжение следует за фазным, как в __NominalData
                d.Unom = (double)UnomBox.Value;
                // Phase voltage × √3, truncated to two decimals. For example, 220 gives 381.0511…
                // → 38105 → 381.05. Setting the box re-enters this handler with `ULinnomBox` as
                // sender, which stores all fields once more.
                ULinnomBox.Value = (decimal)((int)(d.Unom * Math.Sqrt(3) * 100) / 100d);
            }
            d.ULinnom = (double)ULinnomBox.Value;
            d.Inom = (double)InomBox.Value;
            d.Fnom = (double)FnomBox.Value;
            d.Const = (double)ConstBox.Value;
            d.Type = (byte)TypeComboBox.SelectedIndex;
            ModeListBox.Items[ModeListBox.SelectedIndex] = ModeText(d);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            __NominalData d = new __NominalData();
            // Count includes modes marked `del`, so a number is never reused. With 1, 2 and 3,
            // where 2 is deleted, the new mode gets 4.
            d.number = NominalBlock.Count + 1;
            NominalBlock.Add(d);
            // The old shown count is the index of the new last row. With two shown modes, index 2
            // selects the added one.
            FillList(shown.Count);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            int index = ModeListBox.SelectedIndex;
            if (index < 0)
                return;
            // `DeleteButton` is disabled at one remaining mode, so this never leaves the list
            // empty.
            shown[index].del = true;
            FillList(index);
        }
    }
}

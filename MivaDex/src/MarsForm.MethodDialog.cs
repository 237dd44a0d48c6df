/*
 * Handles the button that opens the verification-method dialog and applies the chosen settings to
 * the main form. MetodButton_Click fills a MetodForm from the current values in SD, keeps copies
 * of the old ones, and on OK writes the dialog's values back into SD. From the new settings it
 * works out the output signal range and the list of parameter labels. It reshapes the results grid
 * grid1 when the method type changes between 0 and 1, and clears stored results in SD.ptnc_list
 * whenever a setting they depend on has changed. It then refills NominalComboBox from
 * SD.NominalBlock and rewrites the error column heading, so the grid, lists and captions follow
 * the values now in SD.
 */
using System;
using System.Windows.Forms;
using SourceGrid2.Cells; // This namespace contains all the cells that can be added to a grid.
using SourceGrid2.Cells.Real;
using System.Collections.Generic;
using SourceLibrary;
using System.Drawing;

namespace MivaDex
{
	/// <summary>
	/// Summary description for MarsForm.
	/// </summary>
	public partial class MarsForm : Form
    {
        #region Методика поверки

        /// <summary>
        /// Runs on the button click. SD and the form change only if the dialog returns OK, so
        /// Cancel leaves all settings, grid contents and stored results as they were.
        /// </summary>
        private void MetodButton_Click(object sender, EventArgs e)
        {
            // Visual model for the error-limit cells. It is created only inside the OK branch and
            // assigned to whichever column holds the error limit in the active grid layout.
            SourceGrid2.VisualModels.Common vmodel;
            // Создание экземпляра диалогового окна библиотеки методик
            MetodForm f = new MetodForm ();
            // Определение свойств диалогового окна для библиотеки методик   
            f.MetodName = SD.MetodName;
            f.MetodType = SD.MetodType;
            f.Schem = SD.Schem;
            f.Class = SD.Class;
            f.PowerType = SD.PowerType;
            f.PreobType = SD.PreobType;
            f.PreobOutput = SD.PreobOutput;
            f.ErrorType = SD.ErrorType;
            f.PerMin = SD.PerMin;
            f.PerMax = SD.PerMax;
            // Snapshot of the settings before the dialog opens. Later code compares these copies
            // with the new values in SD to decide whether the grid layout must change and whether
            // existing results are still valid. MetodName is not kept, so a name change alone
            // never clears anything.
            int MetodType_old = SD.MetodType;
            int PreobType_old = SD.PreobType;
            int Schem_old = SD.Schem;
            int PowerType_old = SD.PowerType;
            int I_old = SD.PreobOutput;
            int ET_old = SD.ErrorType;
            double Class_old = SD.Class;
            double PerMin_old = SD.PerMin;
            double PerMax_old = SD.PerMax;

            // ShowDialog blocks until the dialog closes, and any result other than OK skips the
            // whole update below.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Применить изменения, нажата кнопка OK
                SD.MetodName = f.MetodName;
                SD.MetodType = f.MetodType;
                SD.Schem = f.Schem;
                SD.Class = f.Class;
                SD.PowerType = f.PowerType;
                SD.PreobType = f.PreobType;
                SD.PreobOutput = f.PreobOutput;
                // StrPreobOutput is read back from the dialog on OK but is not passed into it
                // beforehand, unlike the other values.
                SD.StrPreobOutput = f.StrPreobOutput;
                SD.ErrorType = f.ErrorType;
                SD.PerMin = f.PerMin;
                SD.PerMax = f.PerMax;

                // Диапазоны выходного сигнала преобразователя
                switch (SD.PreobOutput)
                {
                    // Maps the output-signal code to the Min and Max range. Codes 1 and 2 are
                    // voltages in volts, and codes 4 to 7 are currents written in amperes. For
                    // example, code 5 gives Min 0.004 and Max 0.02, which is the 4 to 20 mA range.
                    case 1:
                        SD.Min = 0; // 0 B
                        SD.Max = 10; // 10 B
                        break;
                    case 2:
                        SD.Min = -5; // -5 B
                        SD.Max = 5; // 5 B
                        break;
                    case 3:
                        SD.Min = -10;	// -10 мА
                        SD.Max = 10; // 10 мА
                        break;
                    case 4:
                        SD.Min = 0;	// 0 мА
                        SD.Max = 0.02; // 20 мА
                        break;
                    case 5:
                        SD.Min = 0.004;	// 4 мА
                        SD.Max = 0.02; // 20 мА
                        break;
                    case 6:
                        SD.Min = 0; // 0 мА
                        SD.Max = 0.005; // 5 мА
                        break;
                    case 7:
                        SD.Min = -0.005; // -5 мА
                        SD.Max = 0.005; // 5 мА
                        break;
                    // Any code outside 1 to 7, including 0, falls back to a range of 0 to 5.
                    default:
                        SD.Min = 0; // 0 B
                        SD.Max = 5; // 5 B
                        break;
                }

                // Подготовка массива строк команд для оперативной передачи ТС
                switch (SD.PreobType)
                {
                    // ParList holds the labels offered by the parameter combo boxes in the type 1
                    // grid layout. Its first entry becomes each combo box's default value, so
                    // every branch here must produce at least one entry.
                    case 1: // I
                        ParList = new string[] {
					    "Ia = ",
                        "Ib = ",
                        "Ic = " };
                        break;
                    case 2: // P
                        // With Schem 2 there are four entries: three per-phase labels plus P1. Any
                        // other scheme gives the single label Ps.
                        if (SD.Schem == 2)
                            ParList = new string[] {
					        "Pa = ",
                            "Pb = ",
                            "Pc = ",
                            "P1 = " };
                        else
                            ParList = new string[] {
					        "Ps = "}; 
                        break;
                    case 3: // S
                        if(SD.Schem == 2)
                            ParList = new string[] {
					        "Sa = ",
                            "Sb = ",
                            "Sc = " };
                        else
                            ParList = new string[] {
					        "Ss = " };
                        break;
                    case 4: // Q
                        // Reactive labels join a phase or sum prefix with a localized short name
                        // for the kind of reactive power. Schem 2 gives six entries, three phases
                        // for each of two kinds. Any other scheme gives three summed entries, one
                        // for each kind.
                        if (SD.Schem == 2)
                            ParList = new string[] {
					        "Qa(" + LocRM.GetString("ReactiveGeomSokrPowerString1") + ") = ",
                            "Qb(" + LocRM.GetString("ReactiveGeomSokrPowerString1") + ") = ",
                            "Qc(" + LocRM.GetString("ReactiveGeomSokrPowerString1") + ") = ",
                            "Qa(" + LocRM.GetString("ReactiveSdvSokrPowerString1") + ") = ",
					        "Qb(" + LocRM.GetString("ReactiveSdvSokrPowerString1") + ") = ",
                            "Qc(" + LocRM.GetString("ReactiveSdvSokrPowerString1") + ") = " };
                        else
                            ParList = new string[] {
					        "Qs(" + LocRM.GetString("ReactiveGeomSokrPowerString1") + ") = ",
                            "Qs(" + LocRM.GetString("ReactivePerSokrPowerString1") + ") = ",
                            "Qs(" + LocRM.GetString("ReactiveSdvSokrPowerString1") + ") = " };
                        break;
                    // Frequency gets one label for each phase voltage and each line voltage, six
                    // entries in total.
                    case 5: // F
                        ParList = new string[] {
				     	"F (Ua) = ",
                        "F (Uab) = ",
                        "F (Ub) = ",
                        "F (Ubc) = ",
                        "F (Uc) = ",
                        "F (Uca) = " };
                        break;
                    // Any PreobType other than 1 to 5 is treated as voltage, with six phase and
                    // line voltage labels.
                    default: // U
                        ParList = new string[] {
					    "Ua = ",
                        "Uab = ",
                        "Ub = ",
                        "Ubc = ",
                        "Uc = ",
                        "Uca = " };
                        break;
                }

                // Визуализация ячеек таблицы результатов
                vmodel = new SourceGrid2.VisualModels.Common(false);
                // Cells using this model get a dark grey background with images aligned to the
                // right. These are the error-limit cells that are blanked further down.
                vmodel.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                vmodel.BackColor = Color.DarkGray;

                // The grid layout depends on the move between the old and the new method type.
                // Type 0 uses nine columns with no parameter column, and type 1 uses ten columns,
                // with the parameter combo boxes at index 2. This switch handles the moves from 1
                // to 0, 0 to 0 and 0 to 1. The move from 1 to 1 is handled after it, and any other
                // old value leaves the grid untouched here.
                switch (MetodType_old)
                {
                    case 1:
                        // Coming from type 1, only a switch to type 0 needs work in this block;
                        // staying in type 1 falls through to the separate branch below.
                        switch (SD.MetodType)
                        {
                            case 0:
                                // Removing column 2 drops the parameter combo boxes and shifts
                                // every later column one place left. The headers are therefore
                                // rewritten for the nine-column layout before the rows are
                                // cleared.
                                grid1.Columns.Remove(2);
                                grid1[0, 0] = new Header(LocRM.GetString("PTNCHString"));
                                grid1[0, 1] = new Header(LocRM.GetString("ExchangeString"));
                                grid1[0, 2] = new Header("% ....");
                                grid1[0, 3] = new Header(LocRM.GetString("ImpulsesString"));
                                grid1[0, 4] = new Header(LocRM.GetString("ErrorString") + " %");
                                grid1[0, 5] = new Header(LocRM.GetString("ErrorLimitString1") + " %");
                                grid1[0, 6] = new Header(LocRM.GetString("MeterString"));
                                grid1[0, 7] = new Header(LocRM.GetString("SerialNumberString"));
                                grid1[0, 8] = new Header(LocRM.GetString("YearOfReleaseString"));
                                // Data rows start at grid row 1 because row 0 holds the headers,
                                // so ptnc_list entry i is shown in row i + 1. The loop needs the
                                // grid to have at least as many data rows as ptnc_list has
                                // entries.
                                for (int i = 0; i < SD.ptnc_list.Count; i++)
                                {
                                    // In the nine-column layout, columns 2 to 5 hold the per-row
                                    // measurement and error values, so they are blanked. Column 5
                                    // also gets the dark error-limit style.
                                    grid1[i + 1, 2].Value = "";
                                    grid1[i + 1, 3].Value = "";
                                    grid1[i + 1, 4].Value = "";
                                    grid1[i + 1, 5].Value = "";
                                    grid1[i + 1, 5].VisualModel = vmodel;
                                    // Each channel's counters and flags go back to their starting
                                    // values, so results measured under the previous method are
                                    // not mixed with new ones.
                                    SD.ptnc_list[i].num_imp = 0;
                                    SD.ptnc_list[i].pause = false;
                                    SD.ptnc_list[i].restart = false;
                                    SD.ptnc_list[i].value = 0;
                                    SD.ptnc_list[i].state = 0;
                                    for (int j = 0; j < SD.ptnc_list[i].results.Count; j++)
                                    {
                                        // Each stored result restarts with error and max_error at
                                        // 100 and every count and value at 0. The same reset is
                                        // repeated in each branch that clears results, so a field
                                        // added to results must be reset in all of them.
                                        SD.ptnc_list[i].results[j].error = 100;
                                        SD.ptnc_list[i].results[j].max_error = 100;
                                        SD.ptnc_list[i].results[j].EtValue = 0;
                                        SD.ptnc_list[i].results[j].NumImp = 0;
                                        SD.ptnc_list[i].results[j].NumImpEt = 0;
                                        SD.ptnc_list[i].results[j].PostValue = 0;
                                        SD.ptnc_list[i].results[j].prc = 0;
                                        SD.ptnc_list[i].results[j].RealValue = 0;
                                        SD.ptnc_list[i].results[j].state = 0;
                                    }
                                }
                                // An ImageIndex of -1 removes the image from every ProfListView
                                // item, and Update redraws the list at once so it matches the
                                // cleared results.
                                for (int i = 0; i < ProfListView.Items.Count; i++)
                                    ProfListView.Items[i].ImageIndex = -1;
                                ProfListView.Update();
                                // In type 0 the power group caption follows PowerType. Value 1
                                // shows apparent power in volt-amperes, values 2 to 4 show
                                // reactive power with the matching localized kind in var, and any
                                // other value shows active power in watts.
                                switch (SD.PowerType)
                                {
                                    case 1:
                                        PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("VoltAmperString");
                                        break;
                                    case 2:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                        " " + LocRM.GetString("PowerString") +
                                        " (" + LocRM.GetString("ReactivePerSokrPowerString") +
                                        "), " + LocRM.GetString("VarString");
                                        break;
                                    case 3:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                        " " + LocRM.GetString("PowerString") +
                                        " (" + LocRM.GetString("ReactiveSdvSokrPowerString") +
                                        "), " + LocRM.GetString("VarString");
                                        break;
                                    case 4:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                        " " + LocRM.GetString("PowerString") +
                                        " (" + LocRM.GetString("ReactiveGeomSokrPowerString") +
                                        "), " + LocRM.GetString("VarString");
                                        break;
                                    default:
                                        PowerGroupBox.Text = LocRM.GetString("ActivePowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("WattString");
                                        break;
                                }
                                break;
                        }
                        break;
                    // Staying in type 0 keeps the column layout. Results are cleared only if the
                    // class, power type or scheme changed. Changes to the output code, error type
                    // or PerMin and PerMax leave type 0 results in place.
                    case 0:
                        switch (SD.MetodType)
                        {
                            case 0:
                                if (Class_old != SD.Class || PowerType_old != SD.PowerType || Schem_old != SD.Schem)
                                {
                                    for (int i = 0; i < SD.ptnc_list.Count; i++)
                                    {
                                        grid1[i + 1, 2].Value = "";
                                        grid1[i + 1, 3].Value = "";
                                        grid1[i + 1, 4].Value = "";
                                        grid1[i + 1, 5].Value = "";
                                        grid1[i + 1, 5].VisualModel = vmodel;
                                        SD.ptnc_list[i].num_imp = 0;
                                        SD.ptnc_list[i].pause = false;
                                        SD.ptnc_list[i].restart = false;
                                        SD.ptnc_list[i].value = 0;
                                        SD.ptnc_list[i].state = 0;
                                        for (int j = 0; j < SD.ptnc_list[i].results.Count; j++)
                                        {
                                            SD.ptnc_list[i].results[j].error = 100;
                                            SD.ptnc_list[i].results[j].max_error = 100;
                                            SD.ptnc_list[i].results[j].EtValue = 0;
                                            SD.ptnc_list[i].results[j].NumImp = 0;
                                            SD.ptnc_list[i].results[j].NumImpEt = 0;
                                            SD.ptnc_list[i].results[j].PostValue = 0;
                                            SD.ptnc_list[i].results[j].prc = 0;
                                            SD.ptnc_list[i].results[j].RealValue = 0;
                                            SD.ptnc_list[i].results[j].state = 0;
                                        }
                                    }
                                    for (int i = 0; i < ProfListView.Items.Count; i++)
                                        ProfListView.Items[i].ImageIndex = -1;
                                    ProfListView.Update();
                                }
                                // The caption is rebuilt whether or not the results were cleared,
                                // so it always shows the current PowerType.
                                switch (SD.PowerType)
                                {
                                    case 1:
                                        PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("VoltAmperString");
                                        break;
                                    case 2:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                        " " + LocRM.GetString("PowerString") +
                                        " (" + LocRM.GetString("ReactivePerSokrPowerString") +
                                        "), " + LocRM.GetString("VarString");
                                        break;
                                    case 3:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                        " " + LocRM.GetString("PowerString") +
                                        " (" + LocRM.GetString("ReactiveSdvSokrPowerString") +
                                        "), " + LocRM.GetString("VarString");
                                        break;
                                    case 4:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                        " " + LocRM.GetString("PowerString") +
                                        " (" + LocRM.GetString("ReactiveGeomSokrPowerString") +
                                        "), " + LocRM.GetString("VarString");
                                        break;
                                    default:
                                        PowerGroupBox.Text = LocRM.GetString("ActivePowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("WattString");
                                        break;
                                }
                                break;
                            // Moving from type 0 to type 1 adds the parameter column and always
                            // clears the results, because every row's layout changes.
                            case 1:
                                SourceGrid2.VisualModels.Common vmodel1;
                                vmodel1 = new SourceGrid2.VisualModels.Common(false);
                                vmodel1.BackColor = Color.DarkGray;
                                vmodel1.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

                                // Inserting at index 2 shifts the old columns 2 onwards one place
                                // right. The measurement cells move to columns 3 to 6 and the
                                // error limit to column 6, and the new column is set to a width of
                                // 80.
                                grid1.Columns.Insert(2);
                                grid1[0, 2] = new Header(LocRM.GetString("ParameterString"));
                                grid1.Columns[2].Width = 80;
                                grid1[0, 0] = new Header(LocRM.GetString("PTNCHString"));
                                grid1[0, 1] = new Header(LocRM.GetString("ExchangeString"));
                                grid1[0, 3] = new Header(LocRM.GetString("EtalonString"));
                                grid1[0, 4] = new Header(LocRM.GetString("MeterageString"));
                                grid1[0, 5] = new Header(LocRM.GetString("ErrorString") + " %");
                                grid1[0, 6] = new Header(LocRM.GetString("ErrorLimitString1") + " %");
                                grid1[0, 7] = new Header(LocRM.GetString("PreobString"));
                                grid1[0, 8] = new Header(LocRM.GetString("SerialNumberString"));
                                grid1[0, 9] = new Header(LocRM.GetString("YearOfReleaseString"));
                                for (int i = 0; i < SD.ptnc_list.Count; i++)
                                {
                                    // Every row gets a new combo box that offers ParList, starts
                                    // on its first entry and can be edited. vmodel1 gives these
                                    // cells a grey background with text aligned to the right.
                                    grid1[i + 1, 2] = new SourceGrid2.Cells.Real.ComboBox(ParList[0], typeof(String), ParList, true);
                                    grid1[i + 1, 2].DataModel.EnableEdit = true;
                                    grid1[i + 1, 2].VisualModel = vmodel1;
                                    grid1[i + 1, 3].Value = "";
                                    grid1[i + 1, 4].Value = "";
                                    grid1[i + 1, 5].Value = "";
                                    grid1[i + 1, 6].Value = "";
                                    grid1[i + 1, 6].VisualModel = vmodel;
                                    SD.ptnc_list[i].num_imp = 0;
                                    SD.ptnc_list[i].pause = false;
                                    SD.ptnc_list[i].restart = false;
                                    SD.ptnc_list[i].value = 0;
                                    SD.ptnc_list[i].state = 0;
                                    for (int j = 0; j < SD.ptnc_list[i].results.Count; j++)
                                    {
                                        SD.ptnc_list[i].results[j].error = 100;
                                        SD.ptnc_list[i].results[j].max_error = 100;
                                        SD.ptnc_list[i].results[j].EtValue = 0;
                                        SD.ptnc_list[i].results[j].NumImp = 0;
                                        SD.ptnc_list[i].results[j].NumImpEt = 0;
                                        SD.ptnc_list[i].results[j].PostValue = 0;
                                        SD.ptnc_list[i].results[j].prc = 0;
                                        SD.ptnc_list[i].results[j].RealValue = 0;
                                        SD.ptnc_list[i].results[j].state = 0;
                                    }
                                }
                                for (int i = 0; i < ProfListView.Items.Count; i++)
                                    ProfListView.Items[i].ImageIndex = -1;
                                ProfListView.Update();
                                // In type 1 the caption follows PreobType instead of PowerType.
                                // Value 3 shows apparent power, value 4 shows reactive power
                                // without a kind, and any other value shows active power.
                                switch (SD.PreobType)
                                {
                                    case 3:
                                        PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("VoltAmperString");
                                        break;
                                    case 4:
                                        PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("VarString");
                                        break;
                                    default:
                                        PowerGroupBox.Text = LocRM.GetString("ActivePowerString") +
                                            " " + LocRM.GetString("PowerString") +
                                            ", " + LocRM.GetString("WattString");
                                        break;
                                }
                                break;
                        }
                        break;
                }

                // Staying in type 1 needs no column change. Only the parts that depend on the
                // changed settings are updated.
                if (MetodType_old == 1 && SD.MetodType == 1)
                {
                    // A new converter type or scheme produces a different ParList, so the existing
                    // combo boxes no longer match it and must be rebuilt.
                    if (PreobType_old != SD.PreobType || Schem_old != SD.Schem)
                    { 
                        SourceGrid2.VisualModels.Common vmodel2;
                        vmodel2 = new SourceGrid2.VisualModels.Common(false);
                        // The loop covers every row from 1 to RowsCount - 1, not just
                        // ptnc_list.Count rows. Each row's previous selection is lost and replaced
                        // by the first label. A single vmodel2 instance is shared by all of these
                        // cells.
                        for (int i = 1; i < grid1.RowsCount; i++)
                        {
                            vmodel2.BackColor = Color.DarkGray;
                            vmodel2.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                            grid1[i, 2] = new SourceGrid2.Cells.Real.ComboBox(ParList[0], typeof(String), ParList, true);
                            grid1[i, 2].DataModel.EnableEdit = true;
                            grid1[i, 2].VisualModel = vmodel2;
                        }
                    }
                    // Results are cleared if any setting that affects the measurement changed:
                    // class, converter type, output code, scheme, error type, or either bound
                    // PerMin or PerMax. The doubles are compared with !=, so even a tiny
                    // difference triggers the reset.
                    if (Class_old != SD.Class || PreobType_old != SD.PreobType ||
                    I_old != SD.PreobOutput || Schem_old != SD.Schem ||
                    ET_old != SD.ErrorType || PerMax_old != SD.PerMax || PerMin_old != SD.PerMin)
                    {
                        for (int i = 0; i < SD.ptnc_list.Count; i++)
                        {
                            grid1[i + 1, 3].Value = "";
                            grid1[i + 1, 4].Value = "";
                            grid1[i + 1, 5].Value = "";
                            grid1[i + 1, 6].Value = "";
                            grid1[i + 1, 6].VisualModel = vmodel;
                            SD.ptnc_list[i].num_imp = 0;
                            SD.ptnc_list[i].pause = false;
                            SD.ptnc_list[i].restart = false;
                            SD.ptnc_list[i].value = 0;
                            SD.ptnc_list[i].state = 0;
                            for (int j = 0; j < SD.ptnc_list[i].results.Count; j++)
                            {
                                SD.ptnc_list[i].results[j].error = 100;
                                SD.ptnc_list[i].results[j].max_error = 100;
                                SD.ptnc_list[i].results[j].EtValue = 0;
                                SD.ptnc_list[i].results[j].NumImp = 0;
                                SD.ptnc_list[i].results[j].NumImpEt = 0;
                                SD.ptnc_list[i].results[j].PostValue = 0;
                                SD.ptnc_list[i].results[j].prc = 0;
                                SD.ptnc_list[i].results[j].RealValue = 0;
                                SD.ptnc_list[i].results[j].state = 0;
                            }
                        }
                        for (int i = 0; i < ProfListView.Items.Count; i++)
                            ProfListView.Items[i].ImageIndex = -1;
                        ProfListView.Update();
                    }
                    // The caption is set on every OK while the method stays in type 1, using the
                    // same PreobType rule as the move from type 0.
                    switch (SD.PreobType)
                    {
                        case 3:
                            PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") +
                                " " + LocRM.GetString("PowerString") +
                                ", " + LocRM.GetString("VoltAmperString");
                            break;
                        case 4:
                            PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") +
                            " " + LocRM.GetString("PowerString") +
                            ", " + LocRM.GetString("VarString");
                            break;
                        default:
                            PowerGroupBox.Text = LocRM.GetString("ActivePowerString") +
                                " " + LocRM.GetString("PowerString") +
                                ", " + LocRM.GetString("WattString");
                            break;
                    }
                }
            
                // Обновление списка "Выбор ном. величин"
                int numChoice = NominalComboBox.SelectedIndex;  // Запомнить текущее выбранное значение

                // The nominal list is rebuilt from scratch because its text depends on the method
                // type, the scheme and the converter type. The previous index is saved first so
                // the same position can be selected again.
                NominalComboBox.Items.Clear();
                // index_mode is set to -1 on every rebuild, before the saved selection is restored
                // below.
                index_mode = -1;

                // Type 0 shows the meter group and the constant and mode labels. Every other
                // method type hides them and uses the converter-based texts in the else branch.
                if (SD.MetodType == 0) // ПТНЧ
                {
                    MeterPovGroupBox.Visible = true;
                    for (int i = 0; i < SD.NominalBlock.Count; i++)
                    {
                        // Both branches copy the current PowerType into every nominal block, so
                        // the blocks match the value just taken from the dialog.
                        SD.NominalBlock[i].PowerType = SD.PowerType; // Добавлено 19.07.2010 г.
                        // The text depends on the scheme. Schem 0 shows phase voltage with line
                        // voltage in brackets, Schem 1 shows only line voltage, and any other
                        // scheme shows only phase voltage. Blocks of Type 1 leave out the current,
                        // and other types add Inom in amperes.
                        if (SD.Schem == 0)
                        {
                            if (SD.NominalBlock[i].Type == 1)
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", [ " + System.Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + " ]");
                            else
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", [ " + System.Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + " ] , " + System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                        }
                        else if (SD.Schem == 1)
                        {

                            if (SD.NominalBlock[i].Type == 1)
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString"));
                            else
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + ", " + System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                        }
                        else
                        {
                            if (SD.NominalBlock[i].Type == 1)
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString"));
                            else
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", " + System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                        }
                    }
                    // Items are added one per NominalBlock entry, in the same order each time, so
                    // the saved index selects the same block position again. A saved value of -1
                    // leaves nothing selected.
                    NominalComboBox.SelectedIndex = numChoice;
                    ConstLabel.Visible = true;
                    ModeTypeLabel.Visible = true;
                }
                else // ПОВ или ПОТТ
                {
                    MeterPovGroupBox.Visible = false;
                    for (int i = 0; i < SD.NominalBlock.Count; i++)
                    {
                        SD.NominalBlock[i].PowerType = SD.PowerType; // Добавлено 19.07.2010 г.
                        // Here the text follows PreobType. Value 1 shows current only, and values
                        // 2 to 4 show voltage and current formatted by scheme, always including
                        // the current. Value 5 shows voltage with nominal frequency, and any other
                        // value shows voltage only.
                        switch (SD.PreobType)
                        {
                            case 1:
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                break;
                            case 2:
                            case 3:
                            case 4:
                                if(SD.Schem==0)
                                    NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", [ " + System.Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + " ] , " + System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                else if(SD.Schem==1)
                                    NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + ", " + System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                else
                                    NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", " + System.Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                break;
                            case 5:
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + " , " + System.Convert.ToString(SD.NominalBlock[i].Fnom) + " " + LocRM.GetString("HertsString"));
                                break;
                            default:
                                NominalComboBox.Items.Add(System.Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString"));
                                break;
                        }
                    }
                    // Restores the saved position in the same way as the type 0 branch; the item
                    // count again equals the number of NominalBlock entries.
                    NominalComboBox.SelectedIndex = numChoice;
                    ConstLabel.Visible = false;
                    ModeTypeLabel.Visible = false;
                }

                // Обновление шапки таблицы результатов
                if (SD.MetodType == 0) // ПТНЧ
                    grid1[0, 4].Value = LocRM.GetString("ErrorString") + ", %";
                else // ПОВ или ПОТТ
                {
                    // In type 0 the error heading goes in column 4. Otherwise it goes in column 5,
                    // where the ten-column layout places it. With ErrorType 2 the error is shown
                    // in the unit of the quantity chosen by PreobType, for example watts for 2 or
                    // hertz for 5, and any other error type shows percent.
                    if (SD.ErrorType == 2) // Ед. измерения
                        switch (SD.PreobType)
                        {
                            case 1:
                                grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", " + LocRM.GetString("AmperString");
                                break;
                            case 2:
                                grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", " + LocRM.GetString("WattString");
                                break;
                            case 3:
                                grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltAmperString");
                                break;
                            case 4:
                                grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VarString");
                                break;
                            case 5:
                                grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", " + LocRM.GetString("HertsString");
                                break;
                            default:
                                grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltString");
                                break;
                        }
                    else
                        grid1[0, 5].Value = LocRM.GetString("ErrorString") + ", %";
                }
            }
        }
        #endregion Методика поверки
    }
}

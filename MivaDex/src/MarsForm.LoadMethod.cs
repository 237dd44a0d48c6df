/*
 * Opens a method file the user picks and deserializes it through a binder that restricts which
 * types may be loaded. The result's settings are copied into SD, and the grid, parameter labels,
 * nominal list and per-meter result slots are rebuilt to match. Control runs from the menu click
 * through BinaryFormatter with MetodBinder, then a version check, then a grid layout chosen by
 * comparing the previous and loaded MetodType, and ends in UDivComboBox_SelectedIndexChanged. Any
 * exception, including an unsupported version, goes to one catch that closes the stream and shows
 * a single localized error.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DataCnv;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace MivaDex {

    public partial class MarsForm : Form 
    {
        /// <summary>
        /// Binder handed to BinaryFormatter before Deserialize, so every type named in the stream
        /// goes through BindToType. A SerializationException thrown here aborts the whole
        /// Deserialize call, and the load handler's catch then reports it.
        /// </summary>
        private sealed class MetodBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The type name is joined with its assembly name before resolving. If the type or
                // its assembly can't be found, Type.GetType returns null, and that is rejected the
                // same way as a type Allowed refuses.
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (t == null || !Allowed(t)) throw new SerializationException(typeName);
                return t;
            }

            /// <summary>
            /// Decides recursively. For List&lt;TSignal&gt;[]: the array step checks
            /// List&lt;TSignal&gt;, the generic definition List&lt;&gt; passes, and its argument
            /// TSignal passes through IsAppType, so the result is true.
            /// Dictionary&lt;string,int&gt; fails at once, because its definition is neither
            /// List&lt;&gt; nor from an app assembly.
            /// </summary>
            private static bool Allowed(Type t)
            {
                // Jagged arrays unwrap one level per call: double[][] checks double[], which
                // checks double, which passes as a primitive.
                if (t.IsArray) return Allowed(t.GetElementType());
                if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)) return true;
                if (t.IsGenericType)
                {
                    Type d = t.GetGenericTypeDefinition();
                    // A generic definition from one of the app assemblies is accepted as well as
                    // List<>. Even so, every type argument must itself pass Allowed, so
                    // List<object> is refused because object is in neither app assembly.
                    if (d != typeof(System.Collections.Generic.List<>) && !IsAppType(d)) return false;
                    foreach (Type a in t.GetGenericArguments())
                    {
                        if (!Allowed(a)) return false;
                    }
                    return true;
                }
                // Any non-generic type not matched above is accepted only if it is declared in one
                // of the two app assemblies.
                return IsAppType(t);
            }

            /// <summary>
            /// Compares by assembly, not by namespace or name. Any type in the assembly holding
            /// IO_Metod_Data or the one holding TSignal qualifies.
            /// </summary>
            private static bool IsAppType(Type t)
            {
                return t.Assembly == typeof(IO_Metod_Data).Assembly
                    || t.Assembly == typeof(TSignal).Assembly;
            }
        }
        /// <summary>
        /// Replaces the current method with the one read from the chosen file. Nothing is cleared
        /// beforehand, so a cancelled dialog leaves the form exactly as it was.
        /// </summary>
        private void LoadMenuItem_Click(Object sender, EventArgs e)                
        {
            // Declared outside the try so the catch can close the stream when Deserialize or a
            // later step throws. It stays null if the dialog or the FileStream constructor fails.
            FileStream f = null;
            // Filter syntax is "description|pattern"; the description comes from resources and the
            // pattern limits the dialog to .mtd files.
            OpenMetodFileDialog.Filter = LocRM.GetString("MethodicFileString") + " (*.mtd)|*.mtd";
            try
            {
                // Returning here happens before any stream is opened or any state is touched.
                if(OpenMetodFileDialog.ShowDialog()==DialogResult.Cancel)return;
                f = new FileStream(OpenMetodFileDialog.FileName, FileMode.Open, FileAccess.Read);
                int i,j;
                BinaryFormatter formatter = new BinaryFormatter(); 
                // The binder must be set before Deserialize runs; without it, type names in the
                // stream would be resolved with no Allowed check.
                formatter.Binder = new MetodBinder();
                // If the root object is not an IO_Metod_Data, the cast throws
                // InvalidCastException, which the catch reports as a load failure.
                IO_Metod_Data MD = (IO_Metod_Data)formatter.Deserialize(f); 
                // Closed as soon as the object graph is read; the grid and SD work below does not
                // need the file. A second Close in the catch is harmless for a FileStream.
                f.Close();
                // Profile names are relocalized from their second word. "Profile 3" splits into
                // ["Profile","3"] and becomes ProfileString + " 3". "A B C" keeps only "B", and a
                // name with no space is left unchanged.
                for (i = 0; i < MD.prof_list.Count; i++)
                {
                    string[] buffer = MD.prof_list[i].name.Split(' ');
                    if (buffer.Length>1)
                    {
                        MD.prof_list[i].name = LocRM.GetString("ProfileString") + " " + buffer[1];
                    }
                }
                int cur_MetodType = SD.MetodType;
                // Only versions 1 and 2 are loaded; any other value reaches the throw in the else
                // branch.
                if (MD.version == 1 || MD.version == 2)
                {
                    SD.Class = MD.Class;
                    SD.ErrorType = MD.ErrorType;
                    SD.Max = MD.Max;
                    SD.Min = MD.Min;
                    SD.MetodName = MD.MetodName;
                    SD.MetodType = MD.MetodType;
                    SD.PerMax = MD.PerMax;
                    SD.PerMin = MD.PerMin;
                    SD.PowerType = MD.PowerType;
                    SD.PreobOutput = MD.PreobOutput;
                    SD.PreobType = MD.PreobType;
                    SD.Schem = MD.Schem;
                    // PreobOutput must be a valid index into ServerData.ListLimits. Otherwise the
                    // indexer throws and the catch shows the load error, after the assignments
                    // above have already been made.
                    SD.StrPreobOutput = ServerData.ListLimits[SD.PreobOutput];
                    // Clear then AddRange refills the existing list objects in place, so anything
                    // else holding SD.NominalBlock or SD.prof_list sees the loaded entries.
                    SD.NominalBlock.Clear();                        
                    SD.NominalBlock.AddRange(MD.NominalBlock);
                    SD.prof_list.Clear();
                    SD.prof_list.AddRange(MD.prof_list);
                    int iDiv = 0;
                    if(MD.VotageDivider>=0 && MD.VotageDivider <= 3) 
                    {
                        iDiv = MD.VotageDivider;
                    }
                    // Version 1 data gets each profile's first six forms rebuilt as freshly
                    // constructed TSignal objects. Only name, lib_number, main_garm and 41
                    // proc_garm values are carried over; every other field gets what the TSignal
                    // constructor sets.
                    if (MD.version == 1)	// данные версии 1
                    {
                        for (i = 0; i < SD.prof_list.Count; i++)
                        {
                            for (int k = 0; k < 6; k++)
                            {
                                int lib_numb = MD.prof_list[i].forms[k].lib_number;
                                string name = (string)MD.prof_list[i].forms[k].name.Clone();
                                double main_garm = MD.prof_list[i].forms[k].main_garm;
                                // Both the stored proc_garm and the one allocated by new TSignal
                                // must hold at least 41 entries. Otherwise an
                                // IndexOutOfRangeException ends the load through the catch.
                                double[] proc_garm = new double[41];
                                for (j = 0; j < 41; j++)
                                {
                                    proc_garm[j] = MD.prof_list[i].forms[k].proc_garm[j];
                                }
                                SD.prof_list[i].forms[k] = new TSignal();
                                SD.prof_list[i].forms[k].name = (string)name.Clone();
                                SD.prof_list[i].forms[k].lib_number = lib_numb;
                                SD.prof_list[i].forms[k].main_garm = main_garm;
                                for (j = 0; j < 41; j++)
                                {
                                    SD.prof_list[i].forms[k].proc_garm[j] = proc_garm[j];
                                }
                            }
                        }
                    }
                    // These form-level settings are taken from the file for both version 1 and
                    // version 2.
                    Podstr = MD.Podstr;
                    Pchek = MD.Pchek;
                    Uchek = MD.Uchek;
                    Ichek = MD.Ichek;
                    Achek = MD.Achek;
                    NumUsred = MD.NumUsred;
                    NumPause = MD.NumPause;
                    switch (SD.PreobType)
                    {
                        case 1:
                            ParList = new string[3] { "Ia = ", "Ib = ", "Ic = " };
                            break;
                        case 2:
                            if (SD.Schem == 2)
                            {
                                ParList = new string[4] { "Pa = ", "Pb = ", "Pc = ", "P1 = " };
                            }
                            else
                            {
                                ParList = new string[1] { "Ps = " };
                            }
                            break;
                        case 3:
                            if (SD.Schem == 2)
                            {
                                ParList = new string[3] { "Sa = ", "Sb = ", "Sc = " };
                            }
                            else
                            {
                                ParList = new string[1] { "Ss = " };
                            }
                            break;
                        case 4:
                            if (SD.Schem == 2)
                            {
                                // Schem 2 gives three phase labels for each of two localized
                                // suffixes, six in all. Other schemes give three total labels with
                                // three different suffixes.
                                ParList = new string[6] 
						        {
							        "Qa("+LocRM.GetString("ReactiveGeomSokrPowerString1")+") = ",
							        "Qb("+LocRM.GetString("ReactiveGeomSokrPowerString1")+") = ",
							        "Qc("+LocRM.GetString("ReactiveGeomSokrPowerString1")+") = ",
							        "Qa("+LocRM.GetString("ReactiveSdvSokrPowerString1")+") = ",
							        "Qb("+LocRM.GetString("ReactiveSdvSokrPowerString1")+") = ",
							        "Qc("+LocRM.GetString("ReactiveSdvSokrPowerString1")+") = "
						        };
                            }
                            else
                            {
                                ParList = new string[3] 
						        {
							        "Qs("+LocRM.GetString("ReactiveGeomSokrPowerString1")+") = ",
							        "Qs("+LocRM.GetString("ReactivePerSokrPowerString1")+") = ",
							        "Qs("+LocRM.GetString("ReactiveSdvSokrPowerString1")+") = "
						        };
                            }
                            break;
                        case 5:
                            ParList = new string[6] { "F (Ua) = ", "F (Uab) = ", "F (Ub) = ", "F (Ubc) = ", "F (Uc) = ", "F (Uca) = " };
                            break;
                        default:
                            ParList = new string[6] { "Ua = ", "Uab = ", "Ub = ", "Ubc = ", "Uc = ", "Uca = " };
                            break;
                    }
                    // A single cm instance is assigned as the visual model of every row's
                    // error-limit cell in whichever layout block runs.
                    Common cm = new Common(false);
                    cm.ImageAlignment = ContentAlignment.MiddleRight;
                    cm.BackColor = Color.DarkGray;
                    //расположение<<<МЕТОДИКА>>> исп.<<<Прямой>>><<<Непрямой>>>
                    if (cur_MetodType == 1 && SD.MetodType == 0)
                    {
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

                        for (i = 0; i < SD.ptnc_list.Count; i++)
                        {
                            // Row 0 holds headers, so meter i sits in grid row i+1. The grid must
                            // have at least ptnc_list.Count+1 rows.
                            grid1[i + 1, 2].Value = "";
                            grid1[i + 1, 3].Value = "";
                            grid1[i + 1, 4].Value = "";
                            grid1[i + 1, 5].Value = "";
                            grid1[i + 1, 5].VisualModel = cm;
                            // Each meter's counters and flags are reset to Idle so no run state
                            // carries over into the new method.
                            SD.ptnc_list[i].num_imp = 0;
                            SD.ptnc_list[i].pause = false;
                            SD.ptnc_list[i].restart = false;
                            SD.ptnc_list[i].value = 0;
                            SD.ptnc_list[i].state = ControllerState.Idle;
                        }
                        //Раскладка режима групоовой панели
                        switch (SD.PowerType)
                        {
                            // In this layout, PowerType sets the caption: 1 gives the volt-ampere
                            // caption, 2 to 4 give the var caption with one of three
                            // abbreviations, and any other value gives the watt caption.
                            case 1:
                                PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("VoltAmperString");
                                break;
                            case 2:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerSokrPowerString") + "), " + LocRM.GetString("VarString");
                                break;
                            case 3:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveSdvSokrPowerString") + "), " + LocRM.GetString("VarString");
                                break;
                            case 4:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveGeomSokrPowerString") + "), " + LocRM.GetString("VarString");
                                break;
                            default:
                                PowerGroupBox.Text = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("WattString");
                                break;
                        }
                    }


                    //расположение<<<Прямой>>> исп. <<<МЕТОДИКА>>><<<Непрямой>>>
                    if (cur_MetodType == 0 && SD.MetodType == 0)
                    {
                        for (i = 0; i < SD.ptnc_list.Count; i++)
                        {
                            // The layout is unchanged from 0 to 0, so no columns or headers
                            // change. Cells and meter state are only cleared, and the caption is
                            // set again below.
                            grid1[i + 1, 2].Value = "";
                            grid1[i + 1, 3].Value = "";
                            grid1[i + 1, 4].Value = "";
                            grid1[i + 1, 5].Value = "";
                            grid1[i + 1, 5].VisualModel = cm;
                            SD.ptnc_list[i].num_imp = 0;
                            SD.ptnc_list[i].pause = false;
                            SD.ptnc_list[i].restart = false;
                            SD.ptnc_list[i].value = 0;
                            SD.ptnc_list[i].state = ControllerState.Idle;
                        }

                        switch (SD.PowerType)
                        {
                            case 1:
                                PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("VoltAmperString");
                                break;
                            case 2:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerSokrPowerString") + "), " + LocRM.GetString("VarString");
                                break;
                            case 3:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveSdvSokrPowerString") + "), " + LocRM.GetString("VarString");
                                break;
                            case 4:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveGeomSokrPowerString") + "), " + LocRM.GetString("VarString");
                                break;
                            default:
                                PowerGroupBox.Text = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("WattString");
                                break;
                        }
                    }
                    //расположение<<<Прямой>>> исп. <<<Прямой>>><<<МЕТОДИКА>>>
                    if (cur_MetodType == 0 && SD.MetodType == 1)
                    {
                        // Right-aligned dark-gray model shared by every parameter combo cell in
                        // this block.
                        Common cm2 = new Common(false);
                        cm2.BackColor = Color.DarkGray;
                        cm2.TextAlignment = ContentAlignment.MiddleRight;

                        // Inserting at index 2 shifts the old columns right, so the result columns
                        // become 3 to 6. All headers 0 to 9 are therefore written again.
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

                        for (i = 0; i < SD.ptnc_list.Count; i++)
                        {
                            // A new combo cell per row offers the current ParList, starts at its
                            // first label and is made editable. The cells must be rebuilt here
                            // because ParList may differ from the previous method's.
                            grid1[i + 1, 2] = new SourceGrid2.Cells.Real.ComboBox(ParList[0], typeof(string), ParList, true);
                            grid1[i + 1, 2].DataModel.EnableEdit = true;
                            grid1[i + 1, 2].VisualModel = cm2;
                            grid1[i + 1, 3].Value = "";
                            grid1[i + 1, 4].Value = "";
                            grid1[i + 1, 5].Value = "";
                            grid1[i + 1, 6].Value = "";
                            grid1[i + 1, 6].VisualModel = cm;
                            SD.ptnc_list[i].num_imp = 0;
                            SD.ptnc_list[i].pause = false;
                            SD.ptnc_list[i].restart = false;
                            SD.ptnc_list[i].value = 0;
                            SD.ptnc_list[i].state = ControllerState.Idle;
                        }
                        // In MetodType 1 the caption follows PreobType, not PowerType: 3 gives the
                        // volt-ampere caption, 4 the var caption, and anything else the watt
                        // caption.
                        switch (SD.PreobType)
                        {
                            case 3:
                                PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("VoltAmperString");
                                break;
                            case 4:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("VarString");
                                break;
                            default:
                                PowerGroupBox.Text = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("WattString");
                                break;
                        }
                    }

                    //расположение<<<Прямой>>> используется <<<Непрямой>>><<<МЕТОДИКА>>>
                    if (cur_MetodType == 1 && SD.MetodType == 1)
                    {
                        // The parameter column already exists from 1 to 1, so only its cells are
                        // recreated with the new ParList and the other cells are cleared.
                        Common cm2 = new Common(false);

                        cm2.BackColor = Color.DarkGray;
                        cm2.TextAlignment = ContentAlignment.MiddleRight;

                        for (i = 0; i < SD.ptnc_list.Count; i++)
                        {
                            grid1[i + 1, 2] = new SourceGrid2.Cells.Real.ComboBox(ParList[0], typeof(string), ParList, true);
                            grid1[i + 1, 2].DataModel.EnableEdit = true;
                            grid1[i + 1, 2].VisualModel = cm2;
                            grid1[i + 1, 3].Value = "";
                            grid1[i + 1, 4].Value = "";
                            grid1[i + 1, 5].Value = "";
                            grid1[i + 1, 6].Value = "";
                            grid1[i + 1, 6].VisualModel = cm;

                            SD.ptnc_list[i].num_imp = 0;
                            SD.ptnc_list[i].pause = false;
                            SD.ptnc_list[i].restart = false;
                            SD.ptnc_list[i].value = 0;
                            SD.ptnc_list[i].state = ControllerState.Idle;
                        }
                        switch (SD.PreobType)
                        {
                            case 3:
                                PowerGroupBox.Text = LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("VoltAmperString");
                                break;
                            case 4:
                                PowerGroupBox.Text = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("VarString");
                                break;
                            default:
                                PowerGroupBox.Text = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString") + ", " + LocRM.GetString("WattString");
                                break;
                        }
                    }
                    // Rebuilt with one item per NominalBlock entry, in order, so item index i
                    // always matches SD.NominalBlock[i].
                    NominalComboBox.Items.Clear();
                    if (SD.MetodType == 0)//class
                    {
                        // MetodType 0 shows the meter group box and builds labels from Schem. With
                        // Unom 57.7, ULinnom 100, Inom 5, Type 0 and Schem 0, the label reads
                        // "57.7 V, [ 100 V ] , 5 A" using the localized units. Type 1 drops the
                        // current part. Convert.ToString uses the current culture, so decimal
                        // separators follow it.
                        MeterPovGroupBox.Visible = true;

                        for (i = 0; i < SD.NominalBlock.Count; i++)
                        {
                            if (SD.Schem == 0)
                            {
                                NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", [ " + Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + " ]" + (SD.NominalBlock[i].Type != 1 ? " , " + Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString") : ""));
                            }
                            else
                            {
                                if (SD.Schem == 1)
                                {
                                    NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + (SD.NominalBlock[i].Type != 1 ? ", " + Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString") : ""));
                                }
                                else
                                {
                                    NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + (SD.NominalBlock[i].Type != 1 ? ", " + Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString") : ""));
                                }
                            }
                        }
                    }
                    else
                    {
                        // For other MetodType values, PreobType picks the label. 1 gives current
                        // only. 2 to 4 give a Schem-dependent voltage plus current, always. 5
                        // gives voltage and frequency. Any other value gives voltage only.
                        MeterPovGroupBox.Visible = false;
                        for (i = 0; i < SD.NominalBlock.Count; i++)
                        {
                            switch (SD.PreobType)
                            {
                                case 1:
                                    NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                    break;
                                case 2:
                                case 3:
                                case 4:
                                    if (SD.Schem == 0)
                                    {
                                        NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", [ " + Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + " ] , " + Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                    }
                                    else
                                    {
                                        if (SD.Schem == 1)
                                        {
                                            NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") + ", " + Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                        }
                                        else
                                        {
                                            NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + ", " + Convert.ToString(SD.NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString"));
                                        }
                                    }
                                    break;
                                case 5:
                                    NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") + " , " + Convert.ToString(SD.NominalBlock[i].Fnom) + " " + LocRM.GetString("HertsString"));
                                    break;
                                default:
                                    NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString"));
                                    break;
                            }
                        }
                    }

                    // Each meter's results are rebuilt with one entry per loaded profile, so
                    // results[j] lines up with prof_list[j]. The error fields start at 100.0 and
                    // the counters at zero.
                    for (i = 0; i < SD.ptnc_list.Count; i++)
                    {
                        SD.ptnc_list[i].results.Clear();
                        for (j = 0; j < SD.prof_list.Count; j++)
                        {
                            __meter_res MR = new __meter_res();
                            MR.NumImp = 0;
                            MR.state = 0;
                            MR.error = 100.0;
                            MR.max_error = 100.0;
                            MR.EtValue = 0.0;
                            MR.PostValue = 0.0;
                            MR.RealValue = 0.0;
                            SD.ptnc_list[i].results.Add(MR);
                        }
                    }
                    // Reset before SelectedIndex is assigned, because that assignment can raise
                    // NominalComboBox's SelectedIndexChanged event. An empty NominalBlock makes
                    // SelectedIndex = 0 throw, which ends the load through the catch.
                    index_mode = -1;//выбор исполнения
                    NominalComboBox.SelectedIndex = 0;
                    if (SD.MetodType == 0)
                    {
                        ConstLabel.Visible = true;
                    }
                    else
                    {
                        ConstLabel.Visible = false;
                    }

                    // Setting SelectedIndex raises the change event only when the index actually
                    // changes. The explicit call on the next line makes the handler run even when
                    // the divider index was already iDiv.
                    UDivComboBox.SelectedIndex = iDiv;
                    UDivComboBox_SelectedIndexChanged(sender, new EventArgs());
                }
                else
                {
                    // A plain exception sends an unsupported version down the same error path as a
                    // read failure.
                    throw new System.Exception();
                }
            }
            catch (System.Exception)
            {
                // Catches every exception type and shows one fixed message, so the cause is not
                // shown. Assignments made before the failing step keep their new values; nothing
                // is rolled back.
                if (f != null) f.Close();
                MessageBox.Show(LocRM.GetString("CalibrationErrorString15"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }	
        }
    }
}

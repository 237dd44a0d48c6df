using System;
using System.Reflection;
using DataCnv;

namespace MivaDex
{
    public partial class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reactive power (geometric), three elements, four wires. Writes the same sheet as
        /// ExportPerekrReactivePowerMeter34 (ReportForm.ExportPerekrReactivePowerMeter34.cs): the same cells, merges, bold rows
        /// and border lines, with the title naming the geometric power and the Q / S and Q columns
        /// taken from QreaktGeomA, B, C and S. The steps that file repeats per row and per column
        /// are loops here. Type 0 is the accuracy table, 1 creep, 2 sensitivity; any other Type
        /// writes nothing, as there.
        /// </summary>
        private void ExportGeomReactivePowerMeter34()
        {
            int shift = 0;

            // данные счетчика, строки 3-8, столбцы 2-8
            XlLine(3, 8, LocRM.GetString("MeterString") + ": " + DeviceName, true);
            XlLine(4, 8, LocRM.GetString("SerialNumberString1") + ": " + Number, true);
            XlLine(6, 8, LocRM.GetString("YearOfReleaseString1") + ": " + Year, false);
            XlLine(7, 8, LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class), false);
            XlLine(8, 8, LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph34String1"), false);
            if (IvtmInfo.exists)
            {
                XlLine(11, 8, LocRM.GetString("MeteoParametersString"), true);
                XlLine(13, 8, LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C", false);
                XlLine(14, 8, LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString"), false);
                XlLine(15, 8, LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %", false);
                shift = 7;
            }
            XlFrame(3, 2, 8, 8);
            if (IvtmInfo.exists)
                XlFrame(11, 2, 15, 8);

            string title = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveGeomPowerString") + ")";
            string[] head = { LocRM.GetString("NumberTestPointString"),
                "U(a), " + LocRM.GetString("VoltString"), "U(b), " + LocRM.GetString("VoltString"), "U(c), " + LocRM.GetString("VoltString"),
                "I(a), " + LocRM.GetString("AmperString"), "I(b), " + LocRM.GetString("AmperString"), "I(c), " + LocRM.GetString("AmperString"),
                "Q / S (a)", "Q / S (b)", "Q / S (c)", "Q, " + LocRM.GetString("VarString") };
            int start = 10 + 1 + shift;

            for (int e = 0; e != NominalBlock.Count; e++)
            {
                int type = NominalBlock[e].Type;
                if (type > 2)
                    continue;
                // m is the first of the two merged column pairs (error or pulses, then the limit):
                // 13 in the 16-column tables, 6 in the 9-column creep table.
                int m = (type == 1) ? 6 : 13;
                last_column = m + 3;

                XlLine(start, last_column, type == 0 ? title : type == 1 ? LocRM.GetString("SamohodMode") : title + ",   " + LocRM.GetString("ChuvstvMode1"), true);
                XlLine(start + 1, last_column, LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstReactivePowerObString"), true);
                XlLine(start + 3, last_column, LocRM.GetString("NominalValuesString") + ": ", true);
                XlLine(start + 4, last_column, LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString"), false);
                XlLine(start + 5, last_column, LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString"), false);
                XlLine(start + 6, last_column, type == 1 ? "" : LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[e].Inom) + " " + LocRM.GetString("AmperString"), false);
                XlFrame(start, 2, start + 7, last_column);
                XlBorder(XlRange(start + 6, 2, start + 6, last_column), 4);

                // шапка таблицы
                for (int c = 2; c < m; c++)
                    XlPut(start + 7, c, head[c - 2]);
                XlPut(start + 7, m, type == 0 ? LocRM.GetString("ErrorString") + ", %" : LocRM.GetString("NumImpString"));
                XlPut(start + 7, m + 2, LocRM.GetString(type == 0 ? "ErrorLimitString1" : type == 1 ? "DopuskString" : "MinString"));
                XlMerge(start + 7, m, m + 1, false);
                XlMerge(start + 7, m + 2, m + 3, false);
                for (int c = 2; c <= m + 1; c++)
                    XlBorder(XlCell(start + 7, c), 2);

                // данные: принятые точки этого режима, пронумерованные с 1
                int u = 1;
                for (int i = 0; i < prof_list.Count; i++)
                {
                    if (prof_list[i].mode != NominalBlock[e].number || results[i].state != 1)
                        continue;
                    __zamer z = results[i].zam;
                    int row = start + 7 + u;
                    double[] ui = { z.Ua, z.Ub, z.Uc, z.Ia, z.Ib, z.Ic };

                    XlPut(row, 2, u);
                    for (int c = 3; c < m && c < 9; c++)
                        XlPut(row, c, XlCut(ui[c - 3], "0.########", 8));
                    if (type != 1)
                    {
                        XlPut(row, 9, XlQs(z.QreaktGeomA, z.SpolnA, z.PaktA));
                        XlPut(row, 10, XlQs(z.QreaktGeomB, z.SpolnB, z.PaktB));
                        XlPut(row, 11, XlQs(z.QreaktGeomC, z.SpolnC, z.PaktC));
                        XlPut(row, 12, XlCut(z.QreaktGeomS, "0.#########", z.QreaktGeomS < 0 ? 9 : 8));
                    }
                    XlPut(row, m, type == 0 ? (object)results[i].error : results[i].NumImp);
                    XlMerge(row, m, m + 1, false);
                    XlPut(row, m + 2, results[i].max_error);
                    XlMerge(row, m + 2, m + 3, false);
                    for (int c = 2; c <= m; c++)
                        XlBorder(XlCell(row, c), 1);
                    XlBorder(XlCell(row, m + 2), 1);
                    XlBorder(XlCell(row, m + 3), 2);
                    u++;
                }
                XlBorder(XlRange(start + 7 + u, 2, start + 7 + u, last_column), 3);
                start = start + 7 + u + shift_tables;
            }

            // Дата поверки
            if (EtNumber != 0)
            {
                XlPut(start, last_column - 2, LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString());
                XlMerge(start, last_column - 2, last_column, true);
            }
        }

        // Cells(row, col) of the sheet, late-bound as in the other exports.
        private object XlCell(int row, int col)
        {
            return worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, new object[] { row, col });
        }

        private object XlRange(int row1, int col1, int row2, int col2)
        {
            return worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { XlCell(row1, col1), XlCell(row2, col2) });
        }

        private static void XlSet(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new object[] { value });
        }

        private void XlPut(int row, int col, object value)
        {
            XlSet(XlCell(row, col), "Value", value);
        }

        // Merges columns col1..col2 of a row, bold when asked.
        private void XlMerge(int row, int col1, int col2, bool bold)
        {
            object r = XlRange(row, col1, row, col2);
            XlSet(r, "MergeCells", true);
            if (bold)
                XlSet(r.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, r, null), "Bold", true);
        }

        // A text line: the text in column 2, columns 2..last merged.
        private void XlLine(int row, int last, string text, bool bold)
        {
            XlPut(row, 2, text);
            XlMerge(row, 2, last, bold);
        }

        // Border index 1 left, 2 right, 3 top, 4 bottom, weight 3 as in the sibling exports.
        private static void XlBorder(object target, int index)
        {
            object b = target.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, target, null);
            XlSet(b.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, b, new object[] { index }), "Weight", 3);
        }

        // Left, right, top and bottom lines around the block row1..row2, col1..col2.
        private void XlFrame(int row1, int col1, int row2, int col2)
        {
            XlBorder(XlRange(row1, col1, row2, col1), 1);
            XlBorder(XlRange(row1, col2, row2, col2), 2);
            XlBorder(XlRange(row1, col1, row1, col2), 3);
            XlBorder(XlRange(row2, col1, row2, col2), 4);
        }

        // The number as text cut (not rounded) to n characters, written back as a number.
        private static double XlCut(double v, string format, int n)
        {
            string s = v.ToString(format);
            return Convert.ToDouble(s.Length < n ? s : s.Substring(0, n));
        }

        // Q / S of one phase cut to 5 characters (6 when negative) with L or C after it; "1 L"
        // when S is zero.
        private static string XlQs(double q, double s, double p)
        {
            double k = 1.0;
            char prefix = 'L';
            if (s != 0.0f)
            {
                k = q / s;
                prefix = (p * q >= 0.0f) ? 'L' : 'C';
            }
            string t = k.ToString("0.######");
            int j = (k < 0) ? 6 : 5;
            return (t.Length < j ? t : t.Substring(0, j)) + " " + prefix;
        }
    }
}

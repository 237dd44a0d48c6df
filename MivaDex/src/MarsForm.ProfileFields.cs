/*
 * Keeps the fields of the selected profile in SD.prof_list in step with a set of text boxes on
 * MarsForm. Each TextChanged handler checks the box's text as the user types and writes the parsed
 * number into the profile at index_profile. On bad input it puts back the last accepted text,
 * which is held in the str field that all handlers share. The Leave handlers run when focus moves
 * away and rewrite the box from the stored value, so the text shows the number as Convert.ToString
 * formats it. Two angle handlers also compute a third angle so the three add up to 360.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SourceGrid2;

namespace MivaDex
{
    public partial class MarsForm : Form
    {
        /// <summary>
        /// Rewrites the box from Uan[2], which UcUaTextBox_TextChanged keeps up to date, so typed
        /// text such as "090" shows as "90" once focus leaves.
        /// </summary>
        private void UcUaTextBox_Leave(object sender, EventArgs e)
        {
            // Returns when no profile is selected (for example -1) or the index is past the end of
            // the list. Without this check the list indexer below would throw.
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.UcUaTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].Uan[2]);
        }

        /// <summary>
        /// Shows the stored Ku again, so an empty box, which KuTextBox_TextChanged stored as 0,
        /// comes back as "0".
        /// </summary>
        private void KuTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.KuTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].Ku);
        }

        /// <summary>
        /// Same as the Ku handler but for Ki. The text makes a round trip through double, so "2.50"
        /// comes back as "2.5".
        /// </summary>
        private void KiTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.KiTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].Ki);
        }

        /// <summary>
        /// Shows NumImpMeter2 as a plain unsigned integer, so leading zeros are dropped: "0100"
        /// becomes "100".
        /// </summary>
        private void NumImpTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.NumImpTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].NumImpMeter2);
        }

        /// <summary>
        /// Restores TimePov the same way, turning an empty entry into "0".
        /// </summary>
        private void TimePovTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.TimePovTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].TimePov);
        }

        /// <summary>
        /// Rewrites the box from MaxError, which the matching TextChanged handler sets on every
        /// keystroke.
        /// </summary>
        private void MaxErrorTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.MaxErrorTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].MaxError);
        }

        /// <summary>
        /// This box is backed by NumImpInterval, not by a field matching the box's name.
        /// </summary>
        private void ExtrNumImpTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.ExtrNumImpTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].NumImpInterval);
        }

        /// <summary>
        /// This box is backed by TimeInterval, stored by ExtrTimeTextBox_TextChanged.
        /// </summary>
        private void ExtrTimeTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            this.ExtrTimeTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].TimeInterval);
        }

        /// <summary>
        /// Serves as the template for every TextChanged handler below. It validates the text, falls
        /// back to the last accepted text on failure, and stores the result in the profile field
        /// tied to this box, here freq.
        /// </summary>
        private void FreqTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.FreqTextBox.Text.Length; i++)
                {
                    if ((this.FreqTextBox.Text[i] == '-') || (this.FreqTextBox.Text[i] == '+')) throw new FormatException();
                }
                // An empty box is allowed while editing and counts as 0. Setting str to "0" means
                // a later bad keystroke reverts to "0" rather than to an empty box.
                if (this.FreqTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.FreqTextBox.Text);
                    // str changes only after a successful parse, so it always holds the last text
                    // that was accepted.
                    str = this.FreqTextBox.Text;
                }
            }
            catch (FormatException)
            {
                // Assigning Text raises TextChanged again, so a nested run of this handler parses
                // the restored text before this run continues.
                this.FreqTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            // Both the try path and the catch path reach this line, so the profile ends up with
            // either the new value or the restored one.
            this.SD.prof_list[index_profile].freq = val;
        }

        /// <summary>
        /// Uses the same validation as FreqTextBox_TextChanged, and stores the result in main_garm
        /// of forms[0].
        /// </summary>
        private void UaTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UaTextBox.Text.Length; i++)
                {
                    if ((this.UaTextBox.Text[i] == '-') || (this.UaTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UaTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UaTextBox.Text);
                    str = this.UaTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UaTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            // Across these six handlers the forms entries are filled in this order: Ua 0, Ia 1, Ub
            // 2, Ib 3, Uc 4, Ic 5.
            this.SD.prof_list[index_profile].forms[0].main_garm = val;
        }

        /// <summary>
        /// Same pattern as the other handlers, writing to forms[2].
        /// </summary>
        private void UbTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UbTextBox.Text.Length; i++)
                {
                    if ((this.UbTextBox.Text[i] == '-') || (this.UbTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UbTextBox.Text == "")
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UbTextBox.Text);
                    str = this.UbTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UbTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].forms[2].main_garm = val;
        }

        /// <summary>
        /// Same pattern, writing to forms[4].
        /// </summary>
        private void UcTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UcTextBox.Text.Length; i++)
                {
                    if ((this.UcTextBox.Text[i] == '-') || (this.UcTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UcTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UcTextBox.Text);
                    str = this.UcTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UcTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].forms[4].main_garm = val;
        }

        /// <summary>
        /// Same pattern, writing to forms[1], between the Ua and Ub entries.
        /// </summary>
        private void IaTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.IaTextBox.Text.Length; i++)
                {
                    if ((this.IaTextBox.Text[i] == '-') || (this.IaTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.IaTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.IaTextBox.Text);
                    str = this.IaTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.IaTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].forms[1].main_garm = val;
        }

        /// <summary>
        /// Same pattern, writing to forms[3].
        /// </summary>
        private void IbTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.IbTextBox.Text.Length; i++)
                {
                    if ((this.IbTextBox.Text[i] == '-') || (this.IbTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.IbTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.IbTextBox.Text);
                    str = this.IbTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.IbTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].forms[3].main_garm = val;
        }

        /// <summary>
        /// Same pattern, writing to forms[5], the last of the six entries.
        /// </summary>
        private void IcTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.IcTextBox.Text.Length; i++)
                {
                    if ((this.IcTextBox.Text[i] == '-') || (this.IcTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.IcTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.IcTextBox.Text);
                    str = this.IcTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.IcTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].forms[5].main_garm = val;
        }

        /// <summary>
        /// Validates an angle. It applies the same checks as the other double handlers, and also
        /// treats any value above 360 as bad input and reverts it.
        /// </summary>
        private void UIaTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UIaTextBox.Text.Length; i++)
                {
                    if ((this.UIaTextBox.Text[i] == '-') || (this.UIaTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UIaTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UIaTextBox.Text);
                    // Throwing FormatException here reuses the revert path. 360 is accepted but
                    // 360.5 is not. Negative values never reach this check because the loop above
                    // has already rejected sign characters.
                    if (val > 360) throw new FormatException(); 
                    str = this.UIaTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UIaTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            // UIa, UIb and UIc write slots 0, 1 and 2 of UIan.
            this.SD.prof_list[index_profile].UIan[0] = val;
        }

        /// <summary>
        /// Angle handler for UIan[1], with the same 0 to 360 limit.
        /// </summary>
        private void UIbTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UIbTextBox.Text.Length; i++)
                {
                    if ((this.UIbTextBox.Text[i] == '-') || (this.UIbTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UIbTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UIbTextBox.Text);
                    if (val > 360) throw new FormatException(); 
                    str = this.UIbTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UIbTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].UIan[1] = val;
        }

        /// <summary>
        /// Angle handler for UIan[2], with the same 0 to 360 limit.
        /// </summary>
        private void UIcTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UIcTextBox.Text.Length; i++)
                {
                    if ((this.UIcTextBox.Text[i] == '-') || (this.UIcTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UIcTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UIcTextBox.Text);
                    if (val > 360) throw new FormatException(); 
                    str = this.UIcTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UIcTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].UIan[2] = val;
        }

        /// <summary>
        /// Stores the angle in Uan[0], then recomputes Uan[1] so that the three angles add up to
        /// 360.
        /// </summary>
        private void UaUbTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UaUbTextBox.Text.Length; i++)
                {
                    if ((this.UaUbTextBox.Text[i] == '-') || (this.UaUbTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UaUbTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UaUbTextBox.Text);
                    if (val > 360) throw new FormatException(); 
                    str = this.UaUbTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UaUbTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].Uan[0] = val;
            // For example, Uan[0] = 120 and Uan[2] = 120 give Uan[1] = 120. Uan[0] = 300 and
            // Uan[2] = 100 give -40, because each input is limited to 360 only on its own.
            this.SD.prof_list[index_profile].Uan[1] = 360 - this.SD.prof_list[index_profile].Uan[0] - this.SD.prof_list[index_profile].Uan[2];
            // Shows the computed angle in UbUcTextBox, so that value is displayed rather than
            // typed.
            this.UbUcTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].Uan[1]);
        }

        /// <summary>
        /// Works like UaUbTextBox_TextChanged but for Uan[2]. Both handlers use the same formula,
        /// so editing either box keeps the total at 360.
        /// </summary>
        private void UcUaTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.UcUaTextBox.Text.Length; i++)
                {
                    if ((this.UcUaTextBox.Text[i] == '-') || (this.UcUaTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.UcUaTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.UcUaTextBox.Text);
                    if (val > 360) throw new FormatException(); 
                    str = this.UcUaTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.UcUaTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            // Uan[2] must be stored before the formula runs, or Uan[1] would be computed from the
            // old angle.
            this.SD.prof_list[index_profile].Uan[2] = val;
            this.SD.prof_list[index_profile].Uan[1] = 360 - this.SD.prof_list[index_profile].Uan[0] - this.SD.prof_list[index_profile].Uan[2];
            this.UbUcTextBox.Text = Convert.ToString(this.SD.prof_list[index_profile].Uan[1]);
        }

        /// <summary>
        /// Stores Ku using the usual double validation with no range limit.
        /// </summary>
        private void KuTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.KuTextBox.Text.Length; i++)
                {
                    if ((this.KuTextBox.Text[i] == '-') || (this.KuTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.KuTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.KuTextBox.Text);
                    str = this.KuTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.KuTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].Ku = val;
        }

        /// <summary>
        /// Stores Ki using the same checks as the Ku handler.
        /// </summary>
        private void KiTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.KiTextBox.Text.Length; i++)
                {
                    if ((this.KiTextBox.Text[i] == '-') || (this.KiTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.KiTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.KiTextBox.Text);
                    str = this.KiTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.KiTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].Ki = val;
        }

        /// <summary>
        /// Unsigned integer version of the pattern. Convert.ToUInt32 rejects decimals such as
        /// "1.5". The catch takes any exception, so a number above uint.MaxValue (4294967295),
        /// which raises OverflowException, is also reverted.
        /// </summary>
        private void NumImpTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            uint val;
            try
            {
                for (int i = 0; i < this.NumImpTextBox.Text.Length; i++)
                {
                    if ((this.NumImpTextBox.Text[i] == '-') || (this.NumImpTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.NumImpTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToUInt32(this.NumImpTextBox.Text);
                    str = this.NumImpTextBox.Text;
                }
            }
            catch (Exception)
            {
                this.NumImpTextBox.Text = this.str;
                // Parses the restored text as uint, so the value stored below matches what the box
                // now shows.
                val = Convert.ToUInt32(this.str);
            }

            this.SD.prof_list[index_profile].NumImpMeter2 = val;
        }

        /// <summary>
        /// Integer handler for TimePov, using the same overflow and decimal rules as the NumImp
        /// handler.
        /// </summary>
        private void TimePovTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            uint val;
            try
            {
                for (int i = 0; i < this.TimePovTextBox.Text.Length; i++)
                {
                    if ((this.TimePovTextBox.Text[i] == '-') || (this.TimePovTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.TimePovTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToUInt32(this.TimePovTextBox.Text);
                    str = this.TimePovTextBox.Text;
                }
            }
            catch (Exception)
            {
                this.TimePovTextBox.Text = this.str;
                val = Convert.ToUInt32(this.str);
            }

            this.SD.prof_list[index_profile].TimePov = val;
        }

        /// <summary>
        /// Double handler for MaxError. It catches only FormatException, unlike the uint handlers.
        /// </summary>
        private void MaxErrorTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            double val;
            try
            {
                for (int i = 0; i < this.MaxErrorTextBox.Text.Length; i++)
                {
                    if ((this.MaxErrorTextBox.Text[i] == '-') || (this.MaxErrorTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.MaxErrorTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToDouble(this.MaxErrorTextBox.Text);
                    str = this.MaxErrorTextBox.Text;
                }
            }
            catch (FormatException)
            {
                this.MaxErrorTextBox.Text = this.str;
                val = Convert.ToDouble(this.str);
            }

            this.SD.prof_list[index_profile].MaxError = val;
        }

        /// <summary>
        /// Integer handler whose value goes to NumImpInterval. The matching Leave handler reads the
        /// same field back.
        /// </summary>
        private void ExtrNumImpTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            uint val;
            try
            {
                for (int i = 0; i < this.ExtrNumImpTextBox.Text.Length; i++)
                {
                    if ((this.ExtrNumImpTextBox.Text[i] == '-') || (this.ExtrNumImpTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.ExtrNumImpTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToUInt32(this.ExtrNumImpTextBox.Text);
                    str = this.ExtrNumImpTextBox.Text;
                }
            }
            catch (Exception)
            {
                this.ExtrNumImpTextBox.Text = this.str;
                val = Convert.ToUInt32(this.str);
            }

            this.SD.prof_list[index_profile].NumImpInterval = val;
        }

        /// <summary>
        /// Integer handler for TimeInterval, which ExtrTimeTextBox_Leave reads back.
        /// </summary>
        private void ExtrTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= this.SD.prof_list.Count) return;
            uint val;
            try
            {
                for (int i = 0; i < this.ExtrTimeTextBox.Text.Length; i++)
                {
                    if ((this.ExtrTimeTextBox.Text[i] == '-') || (this.ExtrTimeTextBox.Text[i] == '+')) throw new FormatException();
                }
                if (this.ExtrTimeTextBox.Text == "") 
                {
                    val = 0;
                    str = "0";
                }
                else
                {
                    val = Convert.ToUInt32(this.ExtrTimeTextBox.Text);
                    str = this.ExtrTimeTextBox.Text;
                }
            }
            catch (Exception)
            {
                this.ExtrTimeTextBox.Text = this.str;
                val = Convert.ToUInt32(this.str);
            }

            this.SD.prof_list[index_profile].TimeInterval = val;
        }

        /// <summary>
        /// Standard Form disposal. When disposing is true, the designer's components container is
        /// disposed before the base Form releases its own resources. The null check covers a form
        /// that holds no such components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

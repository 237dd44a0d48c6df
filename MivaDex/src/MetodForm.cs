/*
 * Edits the settings of one test method through public fields. The caller fills the fields before
 * showing the dialog, and `MetodForm_Load` copies them into the controls and the Min/Max grid.
 * Each control's handler then writes the user's choice straight back into its field, so the fields
 * change while the user edits, not only on OK. `MetodForm_FormClosing` copies the edited input
 * range from the grid into `PerMin` and `PerMax`. Setting a combo index or radio button in `Load`
 * raises the same handlers, so the grid must exist before those assignments.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using SourceGrid2;
using SourceGrid2.VisualModels;

namespace MivaDex
{
  public partial class MetodForm : System.Windows.Forms.Form
  {
    #region ---- Public fields -----------

    /// <summary>
    /// 0 selects the meter mode; `Load` treats any other value as transducer mode and stores 1.
    /// </summary>
    public int MetodType;
    /// <summary>
    /// 0, 1 and 2 match `F34RadioButton`, `F33RadioButton` and `F12RadioButton`; `Load` turns any
    /// other value into 2.
    /// </summary>
    public int Schem;
    public string MetodName = "";
    public double Class = 0.5;
    /// <summary>
    /// Index into `PowerTypeComboBox` (0 to 4). `Load` assigns it to `SelectedIndex`, so a value
    /// outside -1 to 4 throws `ArgumentOutOfRangeException`.
    /// </summary>
    public int PowerType;
    /// <summary>
    /// Index into `InputTypeComboBox` (0 to 5), with the same range rule as `PowerType`.
    /// </summary>
    public int PreobType;
    public int PreobSubType;
    public double Const = 5000.0;
    /// <summary>
    /// Index into `OutputTypeComboBox` (0 to 7); its handler derives `Min`, `Max` and `str1` from
    /// it.
    /// </summary>
    public int PreobOutput;
    public string StrPreobOutput;
    public int ErrorType;
    /// <summary>
    /// Output signal range in volts or milliamperes, set by
    /// `OutputTypeComboBox_SelectedIndexChanged` and shown read-only in grid row 1.
    /// </summary>
    public double Min;
    public double Max;
    /// <summary>
    /// Input range typed by the user in grid row 2 and read back when the form closes.
    /// </summary>
    public double PerMin;
    public double PerMax;
    #endregion

    #region ---- Private fields ---------

    /// <summary>
    /// Last text of `ClassTextBox` that parsed, written back when new input fails to parse.
    /// </summary>
    public String str = "";
    /// <summary>
    /// Unit suffix, a space plus the localized volt or milliampere word, added to `Min`/`Max` in
    /// the grid.
    /// </summary>
    public String str1 = "";

    public ResourceManager LocRM;
    #endregion
    
    #region ---- Creation class ---------
    public MetodForm()
    {
      // Must run first so the controls exist before their text and items are replaced below.
      InitializeComponent();
      
      //Локализация
      LocRM = new ResourceManager("MivaDex.TextItems",
        System.Reflection.Assembly.GetExecutingAssembly());
      this.Text = LocRM.GetString("TestingMethodString");
      label2.Text = LocRM.GetString("MetodWarningString");
      groupBox2.Text = LocRM.GetString("TestingDeviceString");
      MeterRadioButton.Text = LocRM.GetString("MeterString");
      PreobRadioButton.Text = LocRM.GetString("PreobString");
      groupBox5.Text = LocRM.GetString("SchemConnectionString");
      F34RadioButton.Text = LocRM.GetString("Ph34String");
      F33RadioButton.Text = LocRM.GetString("Ph33String");
      F12RadioButton.Text = LocRM.GetString("Ph12String");

      label18.Text = LocRM.GetString("MethodNameString") + ":";
      // Puts the label's right edge 7 pixels left of its control, using the label's `Width` after
      // the new text is set.
      label18.Left = MetodNameTextBox.Left - label18.Width - 7;
      ClassLabel.Text = LocRM.GetString("ClassString") + ":";
      ClassLabel.Left = ClassTextBox.Left - ClassLabel.Width - 7;
      PowerTypeLabel.Text = LocRM.GetString("PowerTypeString") + ":";
      PowerTypeLabel.Left = PowerTypeComboBox.Left - PowerTypeLabel.Width - 7;

      groupBox6.Text = LocRM.GetString("PreobParamsString");
      label1.Text = LocRM.GetString("PreobInputMeasuresString") + ":";
      // This label uses a 10-pixel gap instead of 7.
      label1.Left = InputTypeComboBox.Left - label1.Width - 10;
      label17.Text = LocRM.GetString("PreobOutputString") + ":";
      label17.Left = OutputTypeComboBox.Left - label17.Width - 7;
      label16.Text = LocRM.GetString("ErrorString") + ":";
      label16.Left = ErrorComboBox.Left - label16.Width - 7;

      // Clears the designer items so the localized ones replace them. The order of the `Add` calls
      // sets the index that `PowerType` stores.
      PowerTypeComboBox.Items.Clear();
      PowerTypeComboBox.Items.Add(LocRM.GetString("ActivePowerString"));
      PowerTypeComboBox.Items.Add(LocRM.GetString("ApparentPowerString"));
      PowerTypeComboBox.Items.Add(LocRM.GetString("ReactivePowerString") +
        " (" + LocRM.GetString("ReactivePerPowerString") + ")");
      PowerTypeComboBox.Items.Add(LocRM.GetString("ReactivePowerString") +
        " (" + LocRM.GetString("ReactiveSdvPowerString") + ")");
      PowerTypeComboBox.Items.Add(LocRM.GetString("ReactivePowerString") +
        " (" + LocRM.GetString("ReactiveGeomPowerString") + ")");
      
      InputTypeComboBox.Items.Clear();
      InputTypeComboBox.Items.Add(LocRM.GetString("VoltageString"));
      InputTypeComboBox.Items.Add(LocRM.GetString("CurrentString"));
      InputTypeComboBox.Items.Add(LocRM.GetString("ActivePowerString") + " " +
        LocRM.GetString("PowerString"));
      InputTypeComboBox.Items.Add(LocRM.GetString("ApparentPowerString") + " " +
        LocRM.GetString("PowerString"));
      InputTypeComboBox.Items.Add(LocRM.GetString("ReactivePowerString") + " " +
        LocRM.GetString("PowerString"));
      InputTypeComboBox.Items.Add(LocRM.GetString("FreqString"));

      OutputTypeComboBox.Items.Clear();
      // The item order must match the cases in `OutputTypeComboBox_SelectedIndexChanged`. For
      // example, index 5 is +4 to +20 mA there as well.
      OutputTypeComboBox.Items.Add("[ 0 ... +5 ] " + LocRM.GetString("VoltString"));
      OutputTypeComboBox.Items.Add("[ 0 ... +10 ] " + LocRM.GetString("VoltString"));
      OutputTypeComboBox.Items.Add("[ -5 ... +5 ] " + LocRM.GetString("VoltString"));
      OutputTypeComboBox.Items.Add("[ -10 ... +10 ] " + LocRM.GetString("VoltString"));
      OutputTypeComboBox.Items.Add("[ 0 ... +20 ] " + LocRM.GetString("MilliAmperString"));
      OutputTypeComboBox.Items.Add("[ +4 ... +20 ] " + LocRM.GetString("MilliAmperString"));
      OutputTypeComboBox.Items.Add("[ 0 ... +5 ] " + LocRM.GetString("MilliAmperString"));
      OutputTypeComboBox.Items.Add("[ -5 ... +5 ] " + LocRM.GetString("MilliAmperString"));

      ErrorComboBox.Items.Clear();
      ErrorComboBox.Items.Add(LocRM.GetString("ReducedErrorString"));
      ErrorComboBox.Items.Add(LocRM.GetString("RelativeErrorString"));
      ErrorComboBox.Items.Add(LocRM.GetString("AbsoluteErrorString"));

      button1.Text = LocRM.GetString("OkButtonString");
      button2.Text = LocRM.GetString("CancelButtonString");
    }
    #endregion

    #region ---- Handlers ---------------

    /// <summary>
    /// Builds the grid before any `SelectedIndex` is set, because the output combo's handler writes
    /// to `grid1[1, 1]` and `grid1[1, 2]`.
    /// </summary>
    private void MetodForm_Load(object sender, EventArgs e)
    {
      // Элементы грида
      SourceGrid2.VisualModels.Common vm1 = new SourceGrid2.VisualModels.Common(false);
      grid1.BorderStyle = BorderStyle.Fixed3D;
      grid1.Selection.SelectionMode = GridSelectionMode.Cell;
      vm1.BackColor = Color.DarkGray;
      
      // Элементы грида
      SourceGrid2.VisualModels.Common vm2 = new SourceGrid2.VisualModels.Common(false);
      vm2.BackColor = Color.White;
      
      // Грид
      grid1.ColumnsCount = 3;
      grid1.FixedRows = 0;
      // Row 0 is the header, row 1 the output signal and row 2 the input signal; the columns are
      // caption, Min and Max.
      grid1.Rows.Insert(0);
      grid1.Rows.Insert(1);
      grid1.Rows.Insert(2);
      grid1[0, 0] = new SourceGrid2.Cells.Real.Header("");
      grid1[0, 1] = new SourceGrid2.Cells.Real.Header("Min");
      grid1[0, 2] = new SourceGrid2.Cells.Real.Header("Max");
      // Each column gets a third of the grid width less 2 pixels. For example, a 300-pixel grid
      // gives 98-pixel columns.
      grid1.Columns[0].Width = grid1.Width / grid1.ColumnsCount - 2;
      grid1.Columns[1].Width = grid1.Width / grid1.ColumnsCount - 2;
      grid1.Columns[2].Width = grid1.Width / grid1.ColumnsCount - 2;
      
      // Выходной сигнал
      grid1[1, 0] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("PreobOutputString1"), typeof(System.String));
      grid1[1, 0].DataModel.EnableEdit = false;
      grid1[1, 0].VisualModel = vm1;
      
      // Входной Сигнал
      grid1[2, 0] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("PreobInputString"), typeof(System.String));
      grid1[2, 0].DataModel.EnableEdit = false;
      grid1[2, 0].VisualModel = vm1;
      
      // Мин - Выходной
      grid1[1, 1] = new SourceGrid2.Cells.Real.Cell(Convert.ToString(Min) + str1, typeof(System.String));
      grid1[1, 1].DataModel.EnableEdit = false;
      grid1[1, 1].VisualModel = vm1;
      
      // Макс - Выходной
      grid1[1, 2] = new SourceGrid2.Cells.Real.Cell(Convert.ToString(Max) + str1, typeof(System.String));
      grid1[1, 2].DataModel.EnableEdit = false;
      grid1[1, 2].VisualModel = vm1;
      
      // Мин - Входной
      grid1[2, 1] = new SourceGrid2.Cells.Real.Cell(PerMin, typeof(System.Double));
      grid1[2, 1].DataModel.EnableEdit = true;
      grid1[2, 1].VisualModel = vm2;
      
      // Макс - Входной
      grid1[2, 2] = new SourceGrid2.Cells.Real.Cell(PerMax, typeof(System.Double));
      grid1[2, 2].DataModel.EnableEdit = true;
      grid1[2, 2].VisualModel = vm2;

      if (MetodType == 0)
      {
        MeterRadioButton.Checked = true;
        PreobRadioButton.Checked = false;
        PreobPanel.Visible = false;
      }
      else
      {
        MeterRadioButton.Checked = false;
        // Raises `PreobRadioButton_CheckedChanged`, which also hides the power-type controls.
        PreobRadioButton.Checked = true;
        PreobPanel.Visible = true;

        // Если что-то было указано не так, инициалируем по умолчанию
        MetodType = 1;
      }

      // These assignments raise the `SelectedIndexChanged` handlers only when the index actually
      // changes. The output handler then refreshes `Min`, `Max`, `str1` and the grid.
      InputTypeComboBox.SelectedIndex = PreobType;
      OutputTypeComboBox.SelectedIndex = PreobOutput;
      // Set here too, for the case where the index did not change and the handler did not run.
      StrPreobOutput = Convert.ToString(OutputTypeComboBox.SelectedItem);
      ErrorComboBox.SelectedIndex = ErrorType;

      if (Schem == 0)
      {
        F34RadioButton.Checked = true;
        F33RadioButton.Checked = false;
        F12RadioButton.Checked = false;
      }
      else if (Schem == 1)
      {
        F34RadioButton.Checked = false;
        F33RadioButton.Checked = true;
        F12RadioButton.Checked = false;
      }
      else
      {
        F34RadioButton.Checked = false;
        F33RadioButton.Checked = false;
        F12RadioButton.Checked = true;

        // Если что-то было указано не так, инициалируем по умолчанию.
        Schem = 2;
      }
      // Raises `MetodNameTextBox_TextChanged` and `ClassTextBox_TextChanged`, which parse the text
      // back into `MetodName` and `Class` and seed `str`.
      MetodNameTextBox.Text = MetodName;
      ClassTextBox.Text = Convert.ToString(Class);
      PowerTypeComboBox.SelectedIndex = PowerType;
    }
    
    /// <summary>
    /// `CheckedChanged` also fires when the button is unchecked, so work is done only when it
    /// becomes checked. This mode shows the power type and hides the transducer panel.
    /// </summary>
    private void MeterRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (MeterRadioButton.Checked == true)
      {
        MetodType = 0;
        PreobRadioButton.Checked = false;
        PreobPanel.Visible = false;
        PowerTypeLabel.Visible = true;
        PowerTypeComboBox.Visible = true;
      }
    }

    private void PreobRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (PreobRadioButton.Checked == true)
      {
        MetodType = 1;
        MeterRadioButton.Checked = false;
        PreobPanel.Visible = true;
        PowerTypeLabel.Visible = false;
        PowerTypeComboBox.Visible = false;
      }
    }

    /// <summary>
    /// Stores the current value as the fallback text before the user starts typing.
    /// </summary>
    private void ClassTextBox_Enter(object sender, EventArgs e)
    {
      str = Convert.ToString(Class);
    }

    /// <summary>
    /// Replaces the text with the parsed value, so an empty box shows "0" and "0.50" shows "0.5".
    /// </summary>
    private void ClassTextBox_Leave(object sender, EventArgs e)
    {
      ClassTextBox.Text = Convert.ToString(Class);
    }

    private void ClassTextBox_TextChanged(object sender, EventArgs e)
    {
      double buff;

      try
      {
        // Ошибка если плюс или минус
        for (int i = 0; i < ClassTextBox.Text.Length; i++)
        {
          if (ClassTextBox.Text[i] == '-' || ClassTextBox.Text[i] == '+')
            throw new FormatException();
        }
        // An empty box counts as 0 so that clearing the field does not throw.
        if (ClassTextBox.Text == "")
        {
          buff = 0.0;
          str = "0";
        }
        else
        {
          buff = Convert.ToDouble(ClassTextBox.Text);
          str = ClassTextBox.Text;
        }
      }
      catch (FormatException)
      {
        ClassTextBox.Text = str;
        buff = Convert.ToDouble(str);
      }
      Class = buff;
    }

    private void PowerTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PowerType = PowerTypeComboBox.SelectedIndex;
    }

    /// <summary>
    /// Acts only when this button becomes checked; it unchecks the other two and stores 0 in
    /// `Schem`.
    /// </summary>
    private void F34RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (F34RadioButton.Checked == true)
      {
        F33RadioButton.Checked = false;
        F12RadioButton.Checked = false;
        Schem = 0;
      }
    }

    private void F33RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (F33RadioButton.Checked == true)
      {
        F34RadioButton.Checked = false;
        F12RadioButton.Checked = false;
        Schem = 1;
      }
    }

    private void F12RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (F12RadioButton.Checked == true)
      {
        F34RadioButton.Checked = false;
        F33RadioButton.Checked = false;
        Schem = 2;
      }
    }

    private void InputTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PreobType = InputTypeComboBox.SelectedIndex;
    }

    /// <summary>
    /// Maps the chosen output range to `Min`, `Max` and the unit suffix, then updates grid row 1.
    /// For example, index 5 gives `Min` 4 and `Max` 20 with the milliampere suffix.
    /// </summary>
    private void OutputTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PreobOutput = OutputTypeComboBox.SelectedIndex;
      StrPreobOutput = Convert.ToString(OutputTypeComboBox.SelectedItem);
      switch (PreobOutput)
      {
        case 1:
          Min = 0.0;
          Max = 10.0;
          str1 = " " + LocRM.GetString("VoltString");
          break;
        case 2:
          Min = -5.0;
          Max = 5.0;
          str1 = " " + LocRM.GetString("VoltString");
          break;
        case 3:
          Min = -10.0;
          Max = 10.0;
          str1 = " " + LocRM.GetString("VoltString");
          break;
        case 4:
          Min = 0.0;
          Max = 20.0;
          str1 = " " + LocRM.GetString("MilliAmperString");
          break;
        case 5:
          Min = 4.0;
          Max = 20.0;
          str1 = " " + LocRM.GetString("MilliAmperString");
          break;
        case 6:
          Min = 0.0;
          Max = 5.0;
          str1 = " " + LocRM.GetString("MilliAmperString");
          break;
        case 7:
          Min = -5.0;
          Max = 5.0;
          str1 = " " + LocRM.GetString("MilliAmperString");
          break;
        // Covers index 0 (0 to +5 V) and any index without a case, including -1 when nothing is
        // selected.
        default:
          Min = 0.0;
          Max = 5.0;
          str1 = " " + LocRM.GetString("VoltString");
          break;
      }

      grid1[1, 1].Value = Convert.ToString(Min) + str1;
      grid1[1, 2].Value = Convert.ToString(Max) + str1;
    }

    private void ErrorComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ErrorType = ErrorComboBox.SelectedIndex;
    }

    /// <summary>
    /// Runs on every close, for OK and Cancel alike, like the handlers that update the other fields
    /// as the user edits.
    /// </summary>
    private void MetodForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      PerMin = Convert.ToDouble(grid1[2, 1].Value);
      PerMax = Convert.ToDouble(grid1[2, 2].Value);
    }

    private void MetodNameTextBox_TextChanged(object sender, EventArgs e)
    {
      MetodName = MetodNameTextBox.Text;
    }
    #endregion
  }
}

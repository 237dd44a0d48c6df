namespace MivaDex
{
  partial class MetodForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetodForm));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.PreobRadioButton = new System.Windows.Forms.RadioButton();
      this.MeterRadioButton = new System.Windows.Forms.RadioButton();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.F12RadioButton = new System.Windows.Forms.RadioButton();
      this.F33RadioButton = new System.Windows.Forms.RadioButton();
      this.F34RadioButton = new System.Windows.Forms.RadioButton();
      this.PowerTypeComboBox = new System.Windows.Forms.ComboBox();
      this.PowerTypeLabel = new System.Windows.Forms.Label();
      this.ClassTextBox = new System.Windows.Forms.TextBox();
      this.ClassLabel = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.MetodNameTextBox = new System.Windows.Forms.TextBox();
      this.PreobPanel = new System.Windows.Forms.Panel();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.grid1 = new SourceGrid2.Grid();
      this.label16 = new System.Windows.Forms.Label();
      this.ErrorComboBox = new System.Windows.Forms.ComboBox();
      this.InputTypeComboBox = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.OutputTypeComboBox = new System.Windows.Forms.ComboBox();
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.PreobPanel.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.groupBox2);
      this.groupBox1.Controls.Add(this.groupBox5);
      this.groupBox1.Controls.Add(this.PowerTypeComboBox);
      this.groupBox1.Controls.Add(this.PowerTypeLabel);
      this.groupBox1.Controls.Add(this.ClassTextBox);
      this.groupBox1.Controls.Add(this.ClassLabel);
      this.groupBox1.Controls.Add(this.label18);
      this.groupBox1.Controls.Add(this.MetodNameTextBox);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // groupBox2
      // 
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add(this.PreobRadioButton);
      this.groupBox2.Controls.Add(this.MeterRadioButton);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // PreobRadioButton
      // 
      resources.ApplyResources(this.PreobRadioButton, "PreobRadioButton");
      this.PreobRadioButton.Name = "PreobRadioButton";
      this.PreobRadioButton.UseVisualStyleBackColor = true;
      this.PreobRadioButton.CheckedChanged += new System.EventHandler(this.PreobRadioButton_CheckedChanged);
      // 
      // MeterRadioButton
      // 
      resources.ApplyResources(this.MeterRadioButton, "MeterRadioButton");
      this.MeterRadioButton.Checked = true;
      this.MeterRadioButton.Name = "MeterRadioButton";
      this.MeterRadioButton.TabStop = true;
      this.MeterRadioButton.UseVisualStyleBackColor = true;
      this.MeterRadioButton.CheckedChanged += new System.EventHandler(this.MeterRadioButton_CheckedChanged);
      // 
      // groupBox5
      // 
      resources.ApplyResources(this.groupBox5, "groupBox5");
      this.groupBox5.Controls.Add(this.F12RadioButton);
      this.groupBox5.Controls.Add(this.F33RadioButton);
      this.groupBox5.Controls.Add(this.F34RadioButton);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      // 
      // F12RadioButton
      // 
      resources.ApplyResources(this.F12RadioButton, "F12RadioButton");
      this.F12RadioButton.Name = "F12RadioButton";
      this.F12RadioButton.UseVisualStyleBackColor = true;
      this.F12RadioButton.CheckedChanged += new System.EventHandler(this.F12RadioButton_CheckedChanged);
      // 
      // F33RadioButton
      // 
      resources.ApplyResources(this.F33RadioButton, "F33RadioButton");
      this.F33RadioButton.Name = "F33RadioButton";
      this.F33RadioButton.UseVisualStyleBackColor = true;
      this.F33RadioButton.CheckedChanged += new System.EventHandler(this.F33RadioButton_CheckedChanged);
      // 
      // F34RadioButton
      // 
      resources.ApplyResources(this.F34RadioButton, "F34RadioButton");
      this.F34RadioButton.Checked = true;
      this.F34RadioButton.Name = "F34RadioButton";
      this.F34RadioButton.TabStop = true;
      this.F34RadioButton.UseVisualStyleBackColor = true;
      this.F34RadioButton.CheckedChanged += new System.EventHandler(this.F34RadioButton_CheckedChanged);
      // 
      // PowerTypeComboBox
      // 
      resources.ApplyResources(this.PowerTypeComboBox, "PowerTypeComboBox");
      this.PowerTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.PowerTypeComboBox.FormattingEnabled = true;
      this.PowerTypeComboBox.Items.AddRange(new object[] {
        resources.GetString("PowerTypeComboBox.Items"),
        resources.GetString("PowerTypeComboBox.Items1"),
        resources.GetString("PowerTypeComboBox.Items2"),
        resources.GetString("PowerTypeComboBox.Items3"),
        resources.GetString("PowerTypeComboBox.Items4")});
      this.PowerTypeComboBox.Name = "PowerTypeComboBox";
      this.PowerTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.PowerTypeComboBox_SelectedIndexChanged);
      // 
      // PowerTypeLabel
      // 
      resources.ApplyResources(this.PowerTypeLabel, "PowerTypeLabel");
      this.PowerTypeLabel.Name = "PowerTypeLabel";
      // 
      // ClassTextBox
      // 
      resources.ApplyResources(this.ClassTextBox, "ClassTextBox");
      this.ClassTextBox.Name = "ClassTextBox";
      this.ClassTextBox.TextChanged += new System.EventHandler(this.ClassTextBox_TextChanged);
      this.ClassTextBox.Enter += new System.EventHandler(this.ClassTextBox_Enter);
      this.ClassTextBox.Leave += new System.EventHandler(this.ClassTextBox_Leave);
      // 
      // ClassLabel
      // 
      resources.ApplyResources(this.ClassLabel, "ClassLabel");
      this.ClassLabel.Name = "ClassLabel";
      // 
      // label18
      // 
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // MetodNameTextBox
      // 
      resources.ApplyResources(this.MetodNameTextBox, "MetodNameTextBox");
      this.MetodNameTextBox.Name = "MetodNameTextBox";
      this.MetodNameTextBox.TextChanged += new System.EventHandler(this.MetodNameTextBox_TextChanged);
      // 
      // PreobPanel
      // 
      resources.ApplyResources(this.PreobPanel, "PreobPanel");
      this.PreobPanel.Controls.Add(this.groupBox6);
      this.PreobPanel.Name = "PreobPanel";
      // 
      // groupBox6
      // 
      resources.ApplyResources(this.groupBox6, "groupBox6");
      this.groupBox6.Controls.Add(this.grid1);
      this.groupBox6.Controls.Add(this.label16);
      this.groupBox6.Controls.Add(this.ErrorComboBox);
      this.groupBox6.Controls.Add(this.InputTypeComboBox);
      this.groupBox6.Controls.Add(this.label1);
      this.groupBox6.Controls.Add(this.label17);
      this.groupBox6.Controls.Add(this.OutputTypeComboBox);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      // 
      // grid1
      // 
      resources.ApplyResources(this.grid1, "grid1");
      this.grid1.AutoSizeMinHeight = 10;
      this.grid1.AutoSizeMinWidth = 10;
      this.grid1.AutoStretchColumnsToFitWidth = false;
      this.grid1.AutoStretchRowsToFitHeight = false;
      this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
      this.grid1.CustomSort = false;
      this.grid1.GridToolTipActive = true;
      this.grid1.Name = "grid1";
      this.grid1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.label16.Name = "label16";
      // 
      // ErrorComboBox
      // 
      resources.ApplyResources(this.ErrorComboBox, "ErrorComboBox");
      this.ErrorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ErrorComboBox.FormattingEnabled = true;
      this.ErrorComboBox.Items.AddRange(new object[] {
        resources.GetString("ErrorComboBox.Items"),
        resources.GetString("ErrorComboBox.Items1"),
        resources.GetString("ErrorComboBox.Items2")});
      this.ErrorComboBox.Name = "ErrorComboBox";
      this.ErrorComboBox.SelectedIndexChanged += new System.EventHandler(this.ErrorComboBox_SelectedIndexChanged);
      // 
      // InputTypeComboBox
      // 
      resources.ApplyResources(this.InputTypeComboBox, "InputTypeComboBox");
      this.InputTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.InputTypeComboBox.FormattingEnabled = true;
      this.InputTypeComboBox.Items.AddRange(new object[] {
        resources.GetString("InputTypeComboBox.Items"),
        resources.GetString("InputTypeComboBox.Items1"),
        resources.GetString("InputTypeComboBox.Items2"),
        resources.GetString("InputTypeComboBox.Items3"),
        resources.GetString("InputTypeComboBox.Items4"),
        resources.GetString("InputTypeComboBox.Items5")});
      this.InputTypeComboBox.Name = "InputTypeComboBox";
      this.InputTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.InputTypeComboBox_SelectedIndexChanged);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label17
      // 
      resources.ApplyResources(this.label17, "label17");
      this.label17.Name = "label17";
      // 
      // OutputTypeComboBox
      // 
      resources.ApplyResources(this.OutputTypeComboBox, "OutputTypeComboBox");
      this.OutputTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.OutputTypeComboBox.FormattingEnabled = true;
      this.OutputTypeComboBox.Items.AddRange(new object[] {
        resources.GetString("OutputTypeComboBox.Items"),
        resources.GetString("OutputTypeComboBox.Items1"),
        resources.GetString("OutputTypeComboBox.Items2"),
        resources.GetString("OutputTypeComboBox.Items3"),
        resources.GetString("OutputTypeComboBox.Items4"),
        resources.GetString("OutputTypeComboBox.Items5"),
        resources.GetString("OutputTypeComboBox.Items6"),
        resources.GetString("OutputTypeComboBox.Items7")});
      this.OutputTypeComboBox.Name = "OutputTypeComboBox";
      this.OutputTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OutputTypeComboBox_SelectedIndexChanged);
      // 
      // button1
      // 
      resources.ApplyResources(this.button1, "button1");
      this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button1.Name = "button1";
      this.button1.UseVisualStyleBackColor = true;
      // 
      // button2
      // 
      resources.ApplyResources(this.button2, "button2");
      this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button2.Name = "button2";
      this.button2.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label2.ForeColor = System.Drawing.Color.Red;
      this.label2.Name = "label2";
      // 
      // MetodForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.label2);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.PreobPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MetodForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MetodForm_FormClosing);
      this.Load += new System.EventHandler(this.MetodForm_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.PreobPanel.ResumeLayout(false);
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox PowerTypeComboBox;
    private System.Windows.Forms.Label PowerTypeLabel;
    private System.Windows.Forms.TextBox ClassTextBox;
    private System.Windows.Forms.Label ClassLabel;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox MetodNameTextBox;
    private System.Windows.Forms.Panel PreobPanel;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.ComboBox ErrorComboBox;
    private System.Windows.Forms.ComboBox InputTypeComboBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.ComboBox OutputTypeComboBox;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.RadioButton F12RadioButton;
    private System.Windows.Forms.RadioButton F33RadioButton;
    private System.Windows.Forms.RadioButton F34RadioButton;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton PreobRadioButton;
    private System.Windows.Forms.RadioButton MeterRadioButton;
    private SourceGrid2.Grid grid1;
    private System.Windows.Forms.Label label2;
  }
}

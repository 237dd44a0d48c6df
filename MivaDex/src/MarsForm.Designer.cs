namespace MivaDex {
    public partial class MarsForm : System.Windows.Forms.Form {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarsForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PoluAutoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RusLangMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EngLangMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DevicePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.AddDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RestartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisableDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RequestAllDevicesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RequestDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.grid1 = new SourceGrid2.Grid();
            this.panel13 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.StartPovButton = new System.Windows.Forms.ToolStripButton();
            this.StopPovButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MetodButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.LoadResultsButton = new System.Windows.Forms.ToolStripButton();
            this.SaveResultsButton = new System.Windows.Forms.ToolStripButton();
            this.SaveAllResults = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ReportButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.StateLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.State2Label = new System.Windows.Forms.ToolStripLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UcUaLabel = new System.Windows.Forms.Label();
            this.UbUcLabel = new System.Windows.Forms.Label();
            this.UaUbLabel = new System.Windows.Forms.Label();
            this.UcaEtTextBox = new System.Windows.Forms.TextBox();
            this.UbcEtTextBox = new System.Windows.Forms.TextBox();
            this.UabEtTextBox = new System.Windows.Forms.TextBox();
            this.PowerGroupBox = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.KpsEtTextBox = new System.Windows.Forms.TextBox();
            this.KpcEtTextBox = new System.Windows.Forms.TextBox();
            this.KpbEtTextBox = new System.Windows.Forms.TextBox();
            this.KpaEtTextBox = new System.Windows.Forms.TextBox();
            this.PsEtTextBox = new System.Windows.Forms.TextBox();
            this.PcEtTextBox = new System.Windows.Forms.TextBox();
            this.PbEtTextBox = new System.Windows.Forms.TextBox();
            this.PaEtTextBox = new System.Windows.Forms.TextBox();
            this.IcLabel = new System.Windows.Forms.Label();
            this.IbLabel = new System.Windows.Forms.Label();
            this.IaLabel = new System.Windows.Forms.Label();
            this.UcLabel = new System.Windows.Forms.Label();
            this.UbLabel = new System.Windows.Forms.Label();
            this.UaLabel = new System.Windows.Forms.Label();
            this.IcEtTextBox = new System.Windows.Forms.TextBox();
            this.IbEtTextBox = new System.Windows.Forms.TextBox();
            this.IaEtTextBox = new System.Windows.Forms.TextBox();
            this.UcEtTextBox = new System.Windows.Forms.TextBox();
            this.UbEtTextBox = new System.Windows.Forms.TextBox();
            this.UaEtTextBox = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ProfListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.UDivComboBox = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ModeTypeLabel = new System.Windows.Forms.Label();
            this.ConstLabel = new System.Windows.Forms.Label();
            this.NomButton = new System.Windows.Forms.Button();
            this.NominalComboBox = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ProfileGroupBox = new System.Windows.Forms.GroupBox();
            this.edPause = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.IcCheckBox = new System.Windows.Forms.CheckBox();
            this.UcCheckBox = new System.Windows.Forms.CheckBox();
            this.MeterPovGroupBox = new System.Windows.Forms.GroupBox();
            this.SecondMeterPovPanel = new System.Windows.Forms.Panel();
            this.ExtrNumImpTextBox = new System.Windows.Forms.TextBox();
            this.ExtrTimeTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.FirstMeterPovPanel = new System.Windows.Forms.Panel();
            this.NumImp2RadioButton = new System.Windows.Forms.RadioButton();
            this.TimePovTextBox = new System.Windows.Forms.TextBox();
            this.TimePovRadioButton = new System.Windows.Forms.RadioButton();
            this.NumImpTextBox = new System.Windows.Forms.TextBox();
            this.NumImpRadioButton = new System.Windows.Forms.RadioButton();
            this.IbCheckBox = new System.Windows.Forms.CheckBox();
            this.UbCheckBox = new System.Windows.Forms.CheckBox();
            this.IaCheckBox = new System.Windows.Forms.CheckBox();
            this.UaCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.FreqTextBox = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.MaxErrorTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.KiTextBox = new System.Windows.Forms.TextBox();
            this.KuTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.UcUaTextBox = new System.Windows.Forms.TextBox();
            this.UbUcTextBox = new System.Windows.Forms.TextBox();
            this.UaUbTextBox = new System.Windows.Forms.TextBox();
            this.AtoCButton = new System.Windows.Forms.Button();
            this.AtoBButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.UIcTextBox = new System.Windows.Forms.TextBox();
            this.UIbTextBox = new System.Windows.Forms.TextBox();
            this.UIaTextBox = new System.Windows.Forms.TextBox();
            this.IcTextBox = new System.Windows.Forms.TextBox();
            this.UcTextBox = new System.Windows.Forms.TextBox();
            this.UbTextBox = new System.Windows.Forms.TextBox();
            this.IbTextBox = new System.Windows.Forms.TextBox();
            this.IaTextBox = new System.Windows.Forms.TextBox();
            this.UaTextBox = new System.Windows.Forms.TextBox();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            this.CalcTimer = new System.Windows.Forms.Timer(this.components);
            this.OpenMetodFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveMetodFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel13.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PowerGroupBox.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.ProfileGroupBox.SuspendLayout();
            this.MeterPovGroupBox.SuspendLayout();
            this.SecondMeterPovPanel.SuspendLayout();
            this.FirstMeterPovPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddProfileMenuItem,
            this.DeleteProfileMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // AddProfileMenuItem
            // 
            resources.ApplyResources(this.AddProfileMenuItem, "AddProfileMenuItem");
            this.AddProfileMenuItem.Name = "AddProfileMenuItem";
            this.AddProfileMenuItem.Click += new System.EventHandler(this.AddProfileMenuItem_Click);
            // 
            // DeleteProfileMenuItem
            // 
            resources.ApplyResources(this.DeleteProfileMenuItem, "DeleteProfileMenuItem");
            this.DeleteProfileMenuItem.Name = "DeleteProfileMenuItem";
            this.DeleteProfileMenuItem.Click += new System.EventHandler(this.DeleteProfileMenuItem_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.ModeMenuItem,
            this.OptionsMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // FileMenuItem
            // 
            resources.ApplyResources(this.FileMenuItem, "FileMenuItem");
            this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMenuItem,
            this.LoadMenuItem,
            this.SaveMenuItem,
            this.toolStripMenuItem2,
            this.ExitMenuItem});
            this.FileMenuItem.Name = "FileMenuItem";
            // 
            // NewMenuItem
            // 
            resources.ApplyResources(this.NewMenuItem, "NewMenuItem");
            this.NewMenuItem.Name = "NewMenuItem";
            this.NewMenuItem.Click += new System.EventHandler(this.NewMenuItem_Click);
            // 
            // LoadMenuItem
            // 
            resources.ApplyResources(this.LoadMenuItem, "LoadMenuItem");
            this.LoadMenuItem.Name = "LoadMenuItem";
            this.LoadMenuItem.Click += new System.EventHandler(this.LoadMenuItem_Click);
            // 
            // SaveMenuItem
            // 
            resources.ApplyResources(this.SaveMenuItem, "SaveMenuItem");
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // ExitMenuItem
            // 
            resources.ApplyResources(this.ExitMenuItem, "ExitMenuItem");
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // ModeMenuItem
            // 
            resources.ApplyResources(this.ModeMenuItem, "ModeMenuItem");
            this.ModeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AutoMenuItem,
            this.PoluAutoMenuItem});
            this.ModeMenuItem.Name = "ModeMenuItem";
            // 
            // AutoMenuItem
            // 
            resources.ApplyResources(this.AutoMenuItem, "AutoMenuItem");
            this.AutoMenuItem.Checked = true;
            this.AutoMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoMenuItem.Name = "AutoMenuItem";
            this.AutoMenuItem.Click += new System.EventHandler(this.AutoMenuItem_Click);
            // 
            // PoluAutoMenuItem
            // 
            resources.ApplyResources(this.PoluAutoMenuItem, "PoluAutoMenuItem");
            this.PoluAutoMenuItem.Checked = true;
            this.PoluAutoMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PoluAutoMenuItem.Name = "PoluAutoMenuItem";
            this.PoluAutoMenuItem.Click += new System.EventHandler(this.PoluAutoMenuItem_Click);
            // 
            // OptionsMenuItem
            // 
            resources.ApplyResources(this.OptionsMenuItem, "OptionsMenuItem");
            this.OptionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ParamsMenuItem,
            this.LanguageMenuItem});
            this.OptionsMenuItem.Name = "OptionsMenuItem";
            // 
            // ParamsMenuItem
            // 
            resources.ApplyResources(this.ParamsMenuItem, "ParamsMenuItem");
            this.ParamsMenuItem.Name = "ParamsMenuItem";
            this.ParamsMenuItem.Click += new System.EventHandler(this.ParamsMenuItem_Click);
            // 
            // LanguageMenuItem
            // 
            resources.ApplyResources(this.LanguageMenuItem, "LanguageMenuItem");
            this.LanguageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RusLangMenuItem,
            this.EngLangMenuItem});
            this.LanguageMenuItem.Name = "LanguageMenuItem";
            // 
            // RusLangMenuItem
            // 
            resources.ApplyResources(this.RusLangMenuItem, "RusLangMenuItem");
            this.RusLangMenuItem.Name = "RusLangMenuItem";
            this.RusLangMenuItem.Click += new System.EventHandler(this.RusLangMenuItem_Click);
            // 
            // EngLangMenuItem
            // 
            resources.ApplyResources(this.EngLangMenuItem, "EngLangMenuItem");
            this.EngLangMenuItem.Name = "EngLangMenuItem";
            this.EngLangMenuItem.Click += new System.EventHandler(this.EngLangMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DevicePropertiesMenuItem,
            this.toolStripMenuItem3,
            this.AddDeviceMenuItem,
            this.DeleteDeviceMenuItem,
            this.toolStripSeparator1,
            this.RestartMenuItem,
            this.DisableDeviceMenuItem,
            this.toolStripSeparator2,
            this.RequestAllDevicesMenuItem,
            this.RequestDeviceMenuItem,
            this.StopRequestMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // DevicePropertiesMenuItem
            // 
            resources.ApplyResources(this.DevicePropertiesMenuItem, "DevicePropertiesMenuItem");
            this.DevicePropertiesMenuItem.Name = "DevicePropertiesMenuItem";
            this.DevicePropertiesMenuItem.Click += new System.EventHandler(this.DevicePropertiesMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // AddDeviceMenuItem
            // 
            resources.ApplyResources(this.AddDeviceMenuItem, "AddDeviceMenuItem");
            this.AddDeviceMenuItem.Name = "AddDeviceMenuItem";
            this.AddDeviceMenuItem.Click += new System.EventHandler(this.AddDeviceMenuItem_Click);
            // 
            // DeleteDeviceMenuItem
            // 
            resources.ApplyResources(this.DeleteDeviceMenuItem, "DeleteDeviceMenuItem");
            this.DeleteDeviceMenuItem.Name = "DeleteDeviceMenuItem";
            this.DeleteDeviceMenuItem.Click += new System.EventHandler(this.DeleteDeviceMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // RestartMenuItem
            // 
            resources.ApplyResources(this.RestartMenuItem, "RestartMenuItem");
            this.RestartMenuItem.Image = global::MivaDex.Properties.Resources.DataContainer_NewRecordHS;
            this.RestartMenuItem.Name = "RestartMenuItem";
            this.RestartMenuItem.Click += new System.EventHandler(this.RestartMenuItem_Click);
            // 
            // DisableDeviceMenuItem
            // 
            resources.ApplyResources(this.DisableDeviceMenuItem, "DisableDeviceMenuItem");
            this.DisableDeviceMenuItem.Image = global::MivaDex.Properties.Resources.error;
            this.DisableDeviceMenuItem.Name = "DisableDeviceMenuItem";
            this.DisableDeviceMenuItem.Click += new System.EventHandler(this.DisableDeviceMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // RequestAllDevicesMenuItem
            // 
            resources.ApplyResources(this.RequestAllDevicesMenuItem, "RequestAllDevicesMenuItem");
            this.RequestAllDevicesMenuItem.Name = "RequestAllDevicesMenuItem";
            this.RequestAllDevicesMenuItem.Click += new System.EventHandler(this.RequestAllDevicesMenuItem_Click);
            // 
            // RequestDeviceMenuItem
            // 
            resources.ApplyResources(this.RequestDeviceMenuItem, "RequestDeviceMenuItem");
            this.RequestDeviceMenuItem.Name = "RequestDeviceMenuItem";
            this.RequestDeviceMenuItem.Click += new System.EventHandler(this.RequestDeviceMenuItem_Click);
            // 
            // StopRequestMenuItem
            // 
            resources.ApplyResources(this.StopRequestMenuItem, "StopRequestMenuItem");
            this.StopRequestMenuItem.Image = global::MivaDex.Properties.Resources.StopHS;
            this.StopRequestMenuItem.Name = "StopRequestMenuItem";
            this.StopRequestMenuItem.Click += new System.EventHandler(this.StopRequestMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.panel11);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Name = "panel4";
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Controls.Add(this.panel9);
            this.panel11.Controls.Add(this.panel2);
            this.panel11.Name = "panel11";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.grid1);
            this.panel9.Controls.Add(this.panel13);
            this.panel9.Name = "panel9";
            // 
            // grid1
            // 
            resources.ApplyResources(this.grid1, "grid1");
            this.grid1.AutoSizeMinHeight = 10;
            this.grid1.AutoSizeMinWidth = 10;
            this.grid1.AutoStretchColumnsToFitWidth = false;
            this.grid1.AutoStretchRowsToFitHeight = false;
            this.grid1.BackColor = System.Drawing.SystemColors.Control;
            this.grid1.ContextMenuStrip = this.contextMenuStrip2;
            this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grid1.CustomSort = false;
            this.grid1.GridToolTipActive = true;
            this.grid1.Name = "grid1";
            this.grid1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Controls.Add(this.toolStrip1);
            this.panel13.Name = "panel13";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartPovButton,
            this.StopPovButton,
            this.toolStripSeparator4,
            this.MetodButton,
            this.toolStripSeparator5,
            this.LoadResultsButton,
            this.SaveResultsButton,
            this.SaveAllResults,
            this.toolStripSeparator6,
            this.ReportButton,
            this.toolStripSeparator7,
            this.progressBar1,
            this.StateLabel,
            this.toolStripSeparator8,
            this.State2Label});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // StartPovButton
            // 
            resources.ApplyResources(this.StartPovButton, "StartPovButton");
            this.StartPovButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StartPovButton.Image = global::MivaDex.Properties.Resources.servicerunning;
            this.StartPovButton.Name = "StartPovButton";
            this.StartPovButton.Click += new System.EventHandler(this.StartPovButton_Click);
            // 
            // StopPovButton
            // 
            resources.ApplyResources(this.StopPovButton, "StopPovButton");
            this.StopPovButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopPovButton.Image = global::MivaDex.Properties.Resources.servicestopped;
            this.StopPovButton.Name = "StopPovButton";
            this.StopPovButton.Click += new System.EventHandler(this.StopPovButton_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // MetodButton
            // 
            resources.ApplyResources(this.MetodButton, "MetodButton");
            this.MetodButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MetodButton.Name = "MetodButton";
            this.MetodButton.Click += new System.EventHandler(this.MetodButton_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // LoadResultsButton
            // 
            resources.ApplyResources(this.LoadResultsButton, "LoadResultsButton");
            this.LoadResultsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LoadResultsButton.Image = global::MivaDex.Properties.Resources.openHS;
            this.LoadResultsButton.Name = "LoadResultsButton";
            this.LoadResultsButton.Click += new System.EventHandler(this.LoadResultsButton_Click);
            // 
            // SaveResultsButton
            // 
            resources.ApplyResources(this.SaveResultsButton, "SaveResultsButton");
            this.SaveResultsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveResultsButton.Image = global::MivaDex.Properties.Resources.saveHS;
            this.SaveResultsButton.Name = "SaveResultsButton";
            this.SaveResultsButton.Click += new System.EventHandler(this.SaveResultsButton_Click);
            // 
            // SaveAllResults
            // 
            resources.ApplyResources(this.SaveAllResults, "SaveAllResults");
            this.SaveAllResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveAllResults.Name = "SaveAllResults";
            this.SaveAllResults.Click += new System.EventHandler(this.SaveAllResults_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // ReportButton
            // 
            resources.ApplyResources(this.ReportButton, "ReportButton");
            this.ReportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ReportButton.Image = global::MivaDex.Properties.Resources.DocumentHS;
            this.ReportButton.Name = "ReportButton";
            this.ReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // StateLabel
            // 
            resources.ApplyResources(this.StateLabel, "StateLabel");
            this.StateLabel.Name = "StateLabel";
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // State2Label
            // 
            resources.ApplyResources(this.State2Label, "State2Label");
            this.State2Label.Name = "State2Label";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Name = "panel2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.LightGray;
            this.groupBox1.Controls.Add(this.UcUaLabel);
            this.groupBox1.Controls.Add(this.UbUcLabel);
            this.groupBox1.Controls.Add(this.UaUbLabel);
            this.groupBox1.Controls.Add(this.UcaEtTextBox);
            this.groupBox1.Controls.Add(this.UbcEtTextBox);
            this.groupBox1.Controls.Add(this.UabEtTextBox);
            this.groupBox1.Controls.Add(this.PowerGroupBox);
            this.groupBox1.Controls.Add(this.IcLabel);
            this.groupBox1.Controls.Add(this.IbLabel);
            this.groupBox1.Controls.Add(this.IaLabel);
            this.groupBox1.Controls.Add(this.UcLabel);
            this.groupBox1.Controls.Add(this.UbLabel);
            this.groupBox1.Controls.Add(this.UaLabel);
            this.groupBox1.Controls.Add(this.IcEtTextBox);
            this.groupBox1.Controls.Add(this.IbEtTextBox);
            this.groupBox1.Controls.Add(this.IaEtTextBox);
            this.groupBox1.Controls.Add(this.UcEtTextBox);
            this.groupBox1.Controls.Add(this.UbEtTextBox);
            this.groupBox1.Controls.Add(this.UaEtTextBox);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // UcUaLabel
            // 
            resources.ApplyResources(this.UcUaLabel, "UcUaLabel");
            this.UcUaLabel.ForeColor = System.Drawing.Color.Red;
            this.UcUaLabel.Name = "UcUaLabel";
            // 
            // UbUcLabel
            // 
            resources.ApplyResources(this.UbUcLabel, "UbUcLabel");
            this.UbUcLabel.ForeColor = System.Drawing.Color.Green;
            this.UbUcLabel.Name = "UbUcLabel";
            // 
            // UaUbLabel
            // 
            resources.ApplyResources(this.UaUbLabel, "UaUbLabel");
            this.UaUbLabel.ForeColor = System.Drawing.Color.Yellow;
            this.UaUbLabel.Name = "UaUbLabel";
            // 
            // UcaEtTextBox
            // 
            resources.ApplyResources(this.UcaEtTextBox, "UcaEtTextBox");
            this.UcaEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.UcaEtTextBox.Name = "UcaEtTextBox";
            this.UcaEtTextBox.ReadOnly = true;
            // 
            // UbcEtTextBox
            // 
            resources.ApplyResources(this.UbcEtTextBox, "UbcEtTextBox");
            this.UbcEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.UbcEtTextBox.Name = "UbcEtTextBox";
            this.UbcEtTextBox.ReadOnly = true;
            // 
            // UabEtTextBox
            // 
            resources.ApplyResources(this.UabEtTextBox, "UabEtTextBox");
            this.UabEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.UabEtTextBox.Name = "UabEtTextBox";
            this.UabEtTextBox.ReadOnly = true;
            // 
            // PowerGroupBox
            // 
            resources.ApplyResources(this.PowerGroupBox, "PowerGroupBox");
            this.PowerGroupBox.Controls.Add(this.label11);
            this.PowerGroupBox.Controls.Add(this.label10);
            this.PowerGroupBox.Controls.Add(this.label9);
            this.PowerGroupBox.Controls.Add(this.label1);
            this.PowerGroupBox.Controls.Add(this.KpsEtTextBox);
            this.PowerGroupBox.Controls.Add(this.KpcEtTextBox);
            this.PowerGroupBox.Controls.Add(this.KpbEtTextBox);
            this.PowerGroupBox.Controls.Add(this.KpaEtTextBox);
            this.PowerGroupBox.Controls.Add(this.PsEtTextBox);
            this.PowerGroupBox.Controls.Add(this.PcEtTextBox);
            this.PowerGroupBox.Controls.Add(this.PbEtTextBox);
            this.PowerGroupBox.Controls.Add(this.PaEtTextBox);
            this.PowerGroupBox.Name = "PowerGroupBox";
            this.PowerGroupBox.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Green;
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // KpsEtTextBox
            // 
            resources.ApplyResources(this.KpsEtTextBox, "KpsEtTextBox");
            this.KpsEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.KpsEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KpsEtTextBox.Name = "KpsEtTextBox";
            this.KpsEtTextBox.ReadOnly = true;
            // 
            // KpcEtTextBox
            // 
            resources.ApplyResources(this.KpcEtTextBox, "KpcEtTextBox");
            this.KpcEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.KpcEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KpcEtTextBox.Name = "KpcEtTextBox";
            this.KpcEtTextBox.ReadOnly = true;
            // 
            // KpbEtTextBox
            // 
            resources.ApplyResources(this.KpbEtTextBox, "KpbEtTextBox");
            this.KpbEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.KpbEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KpbEtTextBox.Name = "KpbEtTextBox";
            this.KpbEtTextBox.ReadOnly = true;
            // 
            // KpaEtTextBox
            // 
            resources.ApplyResources(this.KpaEtTextBox, "KpaEtTextBox");
            this.KpaEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.KpaEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KpaEtTextBox.Name = "KpaEtTextBox";
            this.KpaEtTextBox.ReadOnly = true;
            // 
            // PsEtTextBox
            // 
            resources.ApplyResources(this.PsEtTextBox, "PsEtTextBox");
            this.PsEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.PsEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PsEtTextBox.Name = "PsEtTextBox";
            this.PsEtTextBox.ReadOnly = true;
            // 
            // PcEtTextBox
            // 
            resources.ApplyResources(this.PcEtTextBox, "PcEtTextBox");
            this.PcEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.PcEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PcEtTextBox.Name = "PcEtTextBox";
            this.PcEtTextBox.ReadOnly = true;
            // 
            // PbEtTextBox
            // 
            resources.ApplyResources(this.PbEtTextBox, "PbEtTextBox");
            this.PbEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.PbEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PbEtTextBox.Name = "PbEtTextBox";
            this.PbEtTextBox.ReadOnly = true;
            // 
            // PaEtTextBox
            // 
            resources.ApplyResources(this.PaEtTextBox, "PaEtTextBox");
            this.PaEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.PaEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PaEtTextBox.Name = "PaEtTextBox";
            this.PaEtTextBox.ReadOnly = true;
            // 
            // IcLabel
            // 
            resources.ApplyResources(this.IcLabel, "IcLabel");
            this.IcLabel.ForeColor = System.Drawing.Color.Red;
            this.IcLabel.Name = "IcLabel";
            // 
            // IbLabel
            // 
            resources.ApplyResources(this.IbLabel, "IbLabel");
            this.IbLabel.ForeColor = System.Drawing.Color.Green;
            this.IbLabel.Name = "IbLabel";
            // 
            // IaLabel
            // 
            resources.ApplyResources(this.IaLabel, "IaLabel");
            this.IaLabel.ForeColor = System.Drawing.Color.Yellow;
            this.IaLabel.Name = "IaLabel";
            // 
            // UcLabel
            // 
            resources.ApplyResources(this.UcLabel, "UcLabel");
            this.UcLabel.ForeColor = System.Drawing.Color.Red;
            this.UcLabel.Name = "UcLabel";
            // 
            // UbLabel
            // 
            resources.ApplyResources(this.UbLabel, "UbLabel");
            this.UbLabel.ForeColor = System.Drawing.Color.Green;
            this.UbLabel.Name = "UbLabel";
            // 
            // UaLabel
            // 
            resources.ApplyResources(this.UaLabel, "UaLabel");
            this.UaLabel.ForeColor = System.Drawing.Color.Yellow;
            this.UaLabel.Name = "UaLabel";
            // 
            // IcEtTextBox
            // 
            resources.ApplyResources(this.IcEtTextBox, "IcEtTextBox");
            this.IcEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.IcEtTextBox.Name = "IcEtTextBox";
            this.IcEtTextBox.ReadOnly = true;
            // 
            // IbEtTextBox
            // 
            resources.ApplyResources(this.IbEtTextBox, "IbEtTextBox");
            this.IbEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.IbEtTextBox.Name = "IbEtTextBox";
            this.IbEtTextBox.ReadOnly = true;
            // 
            // IaEtTextBox
            // 
            resources.ApplyResources(this.IaEtTextBox, "IaEtTextBox");
            this.IaEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.IaEtTextBox.Name = "IaEtTextBox";
            this.IaEtTextBox.ReadOnly = true;
            // 
            // UcEtTextBox
            // 
            resources.ApplyResources(this.UcEtTextBox, "UcEtTextBox");
            this.UcEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.UcEtTextBox.Name = "UcEtTextBox";
            this.UcEtTextBox.ReadOnly = true;
            // 
            // UbEtTextBox
            // 
            resources.ApplyResources(this.UbEtTextBox, "UbEtTextBox");
            this.UbEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.UbEtTextBox.Name = "UbEtTextBox";
            this.UbEtTextBox.ReadOnly = true;
            // 
            // UaEtTextBox
            // 
            resources.ApplyResources(this.UaEtTextBox, "UaEtTextBox");
            this.UaEtTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.UaEtTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UaEtTextBox.Name = "UaEtTextBox";
            this.UaEtTextBox.ReadOnly = true;
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.ProfListView);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.panel6);
            this.panel7.Name = "panel7";
            // 
            // ProfListView
            // 
            resources.ApplyResources(this.ProfListView, "ProfListView");
            this.ProfListView.CheckBoxes = true;
            this.ProfListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ProfListView.ContextMenuStrip = this.contextMenuStrip1;
            this.ProfListView.FullRowSelect = true;
            this.ProfListView.GridLines = true;
            this.ProfListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ProfListView.HideSelection = false;
            this.ProfListView.MultiSelect = false;
            this.ProfListView.Name = "ProfListView";
            this.ProfListView.SmallImageList = this.imageList2;
            this.ProfListView.UseCompatibleStateImageBehavior = false;
            this.ProfListView.View = System.Windows.Forms.View.Details;
            this.ProfListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ProfListView_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "PushpinHS.png");
            this.imageList2.Images.SetKeyName(1, "GoToNextHS.png");
            this.imageList2.Images.SetKeyName(2, "warning.ico");
            this.imageList2.Images.SetKeyName(3, "RightArrow2HS.JPG");
            this.imageList2.Images.SetKeyName(4, "OK2.bmp");
            this.imageList2.Images.SetKeyName(5, "eventlogWarn.ico");
            this.imageList2.Images.SetKeyName(6, "SuccessComplete1.bmp");
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.UDivComboBox);
            this.panel8.Controls.Add(this.label18);
            this.panel8.Name = "panel8";
            // 
            // UDivComboBox
            // 
            resources.ApplyResources(this.UDivComboBox, "UDivComboBox");
            this.UDivComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UDivComboBox.FormattingEnabled = true;
            this.UDivComboBox.Name = "UDivComboBox";
            this.UDivComboBox.SelectedIndexChanged += new System.EventHandler(this.UDivComboBox_SelectedIndexChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Name = "label18";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.ModeTypeLabel);
            this.panel6.Controls.Add(this.ConstLabel);
            this.panel6.Controls.Add(this.NomButton);
            this.panel6.Controls.Add(this.NominalComboBox);
            this.panel6.Name = "panel6";
            // 
            // ModeTypeLabel
            // 
            resources.ApplyResources(this.ModeTypeLabel, "ModeTypeLabel");
            this.ModeTypeLabel.Name = "ModeTypeLabel";
            // 
            // ConstLabel
            // 
            resources.ApplyResources(this.ConstLabel, "ConstLabel");
            this.ConstLabel.Name = "ConstLabel";
            // 
            // NomButton
            // 
            resources.ApplyResources(this.NomButton, "NomButton");
            this.NomButton.Name = "NomButton";
            this.NomButton.UseVisualStyleBackColor = true;
            this.NomButton.Click += new System.EventHandler(this.NomButton_Click);
            // 
            // NominalComboBox
            // 
            resources.ApplyResources(this.NominalComboBox, "NominalComboBox");
            this.NominalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NominalComboBox.FormattingEnabled = true;
            this.NominalComboBox.Name = "NominalComboBox";
            this.NominalComboBox.SelectedIndexChanged += new System.EventHandler(this.NominalComboBox_SelectedIndexChanged);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.ProfileGroupBox);
            this.panel5.Name = "panel5";
            // 
            // ProfileGroupBox
            // 
            resources.ApplyResources(this.ProfileGroupBox, "ProfileGroupBox");
            this.ProfileGroupBox.BackColor = System.Drawing.Color.LightGray;
            this.ProfileGroupBox.Controls.Add(this.edPause);
            this.ProfileGroupBox.Controls.Add(this.label17);
            this.ProfileGroupBox.Controls.Add(this.IcCheckBox);
            this.ProfileGroupBox.Controls.Add(this.UcCheckBox);
            this.ProfileGroupBox.Controls.Add(this.MeterPovGroupBox);
            this.ProfileGroupBox.Controls.Add(this.IbCheckBox);
            this.ProfileGroupBox.Controls.Add(this.UbCheckBox);
            this.ProfileGroupBox.Controls.Add(this.IaCheckBox);
            this.ProfileGroupBox.Controls.Add(this.UaCheckBox);
            this.ProfileGroupBox.Controls.Add(this.groupBox2);
            this.ProfileGroupBox.Controls.Add(this.groupBox3);
            this.ProfileGroupBox.Controls.Add(this.label5);
            this.ProfileGroupBox.Controls.Add(this.label6);
            this.ProfileGroupBox.Controls.Add(this.label7);
            this.ProfileGroupBox.Controls.Add(this.UcUaTextBox);
            this.ProfileGroupBox.Controls.Add(this.UbUcTextBox);
            this.ProfileGroupBox.Controls.Add(this.UaUbTextBox);
            this.ProfileGroupBox.Controls.Add(this.AtoCButton);
            this.ProfileGroupBox.Controls.Add(this.AtoBButton);
            this.ProfileGroupBox.Controls.Add(this.label4);
            this.ProfileGroupBox.Controls.Add(this.label3);
            this.ProfileGroupBox.Controls.Add(this.label2);
            this.ProfileGroupBox.Controls.Add(this.UIcTextBox);
            this.ProfileGroupBox.Controls.Add(this.UIbTextBox);
            this.ProfileGroupBox.Controls.Add(this.UIaTextBox);
            this.ProfileGroupBox.Controls.Add(this.IcTextBox);
            this.ProfileGroupBox.Controls.Add(this.UcTextBox);
            this.ProfileGroupBox.Controls.Add(this.UbTextBox);
            this.ProfileGroupBox.Controls.Add(this.IbTextBox);
            this.ProfileGroupBox.Controls.Add(this.IaTextBox);
            this.ProfileGroupBox.Controls.Add(this.UaTextBox);
            this.ProfileGroupBox.Name = "ProfileGroupBox";
            this.ProfileGroupBox.TabStop = false;
            // 
            // edPause
            // 
            resources.ApplyResources(this.edPause, "edPause");
            this.edPause.Name = "edPause";
            this.edPause.TextChanged += new System.EventHandler(this.PauseInterval_TextChanged);
            this.edPause.Enter += new System.EventHandler(this.PauseInterval_Enter);
            this.edPause.Leave += new System.EventHandler(this.PauseInterval_Leave);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // IcCheckBox
            // 
            resources.ApplyResources(this.IcCheckBox, "IcCheckBox");
            this.IcCheckBox.ForeColor = System.Drawing.Color.Red;
            this.IcCheckBox.Name = "IcCheckBox";
            this.IcCheckBox.UseVisualStyleBackColor = true;
            this.IcCheckBox.CheckStateChanged += new System.EventHandler(this.IcCheckBox_CheckStateChanged);
            // 
            // UcCheckBox
            // 
            resources.ApplyResources(this.UcCheckBox, "UcCheckBox");
            this.UcCheckBox.ForeColor = System.Drawing.Color.Red;
            this.UcCheckBox.Name = "UcCheckBox";
            this.UcCheckBox.UseVisualStyleBackColor = true;
            this.UcCheckBox.CheckStateChanged += new System.EventHandler(this.UcCheckBox_CheckStateChanged);
            // 
            // MeterPovGroupBox
            // 
            resources.ApplyResources(this.MeterPovGroupBox, "MeterPovGroupBox");
            this.MeterPovGroupBox.Controls.Add(this.SecondMeterPovPanel);
            this.MeterPovGroupBox.Controls.Add(this.FirstMeterPovPanel);
            this.MeterPovGroupBox.Name = "MeterPovGroupBox";
            this.MeterPovGroupBox.TabStop = false;
            // 
            // SecondMeterPovPanel
            // 
            resources.ApplyResources(this.SecondMeterPovPanel, "SecondMeterPovPanel");
            this.SecondMeterPovPanel.Controls.Add(this.ExtrNumImpTextBox);
            this.SecondMeterPovPanel.Controls.Add(this.ExtrTimeTextBox);
            this.SecondMeterPovPanel.Controls.Add(this.label16);
            this.SecondMeterPovPanel.Controls.Add(this.label15);
            this.SecondMeterPovPanel.Name = "SecondMeterPovPanel";
            // 
            // ExtrNumImpTextBox
            // 
            resources.ApplyResources(this.ExtrNumImpTextBox, "ExtrNumImpTextBox");
            this.ExtrNumImpTextBox.Name = "ExtrNumImpTextBox";
            this.ExtrNumImpTextBox.TextChanged += new System.EventHandler(this.ExtrNumImpTextBox_TextChanged);
            this.ExtrNumImpTextBox.Enter += new System.EventHandler(this.ExtrNumImpTextBox_Enter);
            this.ExtrNumImpTextBox.Leave += new System.EventHandler(this.ExtrNumImpTextBox_Leave);
            // 
            // ExtrTimeTextBox
            // 
            resources.ApplyResources(this.ExtrTimeTextBox, "ExtrTimeTextBox");
            this.ExtrTimeTextBox.Name = "ExtrTimeTextBox";
            this.ExtrTimeTextBox.TextChanged += new System.EventHandler(this.ExtrTimeTextBox_TextChanged);
            this.ExtrTimeTextBox.Enter += new System.EventHandler(this.ExtrTimeTextBox_Enter);
            this.ExtrTimeTextBox.Leave += new System.EventHandler(this.ExtrTimeTextBox_Leave);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // FirstMeterPovPanel
            // 
            resources.ApplyResources(this.FirstMeterPovPanel, "FirstMeterPovPanel");
            this.FirstMeterPovPanel.Controls.Add(this.NumImp2RadioButton);
            this.FirstMeterPovPanel.Controls.Add(this.TimePovTextBox);
            this.FirstMeterPovPanel.Controls.Add(this.TimePovRadioButton);
            this.FirstMeterPovPanel.Controls.Add(this.NumImpTextBox);
            this.FirstMeterPovPanel.Controls.Add(this.NumImpRadioButton);
            this.FirstMeterPovPanel.Name = "FirstMeterPovPanel";
            // 
            // NumImp2RadioButton
            // 
            resources.ApplyResources(this.NumImp2RadioButton, "NumImp2RadioButton");
            this.NumImp2RadioButton.Name = "NumImp2RadioButton";
            this.NumImp2RadioButton.TabStop = true;
            this.NumImp2RadioButton.UseVisualStyleBackColor = true;
            this.NumImp2RadioButton.CheckedChanged += new System.EventHandler(this.NumImp2RadioButton_CheckedChanged);
            // 
            // TimePovTextBox
            // 
            resources.ApplyResources(this.TimePovTextBox, "TimePovTextBox");
            this.TimePovTextBox.Name = "TimePovTextBox";
            this.TimePovTextBox.TextChanged += new System.EventHandler(this.TimePovTextBox_TextChanged);
            this.TimePovTextBox.Enter += new System.EventHandler(this.TimePovTextBox_Enter);
            this.TimePovTextBox.Leave += new System.EventHandler(this.TimePovTextBox_Leave);
            // 
            // TimePovRadioButton
            // 
            resources.ApplyResources(this.TimePovRadioButton, "TimePovRadioButton");
            this.TimePovRadioButton.Name = "TimePovRadioButton";
            this.TimePovRadioButton.UseVisualStyleBackColor = true;
            this.TimePovRadioButton.CheckedChanged += new System.EventHandler(this.TimePovRadioButton_CheckedChanged);
            // 
            // NumImpTextBox
            // 
            resources.ApplyResources(this.NumImpTextBox, "NumImpTextBox");
            this.NumImpTextBox.Name = "NumImpTextBox";
            this.NumImpTextBox.TextChanged += new System.EventHandler(this.NumImpTextBox_TextChanged);
            this.NumImpTextBox.Enter += new System.EventHandler(this.NumImpTextBox_Enter);
            this.NumImpTextBox.Leave += new System.EventHandler(this.NumImpTextBox_Leave);
            // 
            // NumImpRadioButton
            // 
            resources.ApplyResources(this.NumImpRadioButton, "NumImpRadioButton");
            this.NumImpRadioButton.Checked = true;
            this.NumImpRadioButton.Name = "NumImpRadioButton";
            this.NumImpRadioButton.TabStop = true;
            this.NumImpRadioButton.UseVisualStyleBackColor = true;
            this.NumImpRadioButton.CheckedChanged += new System.EventHandler(this.NumImpRadioButton_CheckedChanged);
            // 
            // IbCheckBox
            // 
            resources.ApplyResources(this.IbCheckBox, "IbCheckBox");
            this.IbCheckBox.ForeColor = System.Drawing.Color.Green;
            this.IbCheckBox.Name = "IbCheckBox";
            this.IbCheckBox.UseVisualStyleBackColor = true;
            this.IbCheckBox.CheckStateChanged += new System.EventHandler(this.IbCheckBox_CheckStateChanged);
            // 
            // UbCheckBox
            // 
            resources.ApplyResources(this.UbCheckBox, "UbCheckBox");
            this.UbCheckBox.ForeColor = System.Drawing.Color.Green;
            this.UbCheckBox.Name = "UbCheckBox";
            this.UbCheckBox.UseVisualStyleBackColor = true;
            this.UbCheckBox.CheckStateChanged += new System.EventHandler(this.UbCheckBox_CheckStateChanged);
            // 
            // IaCheckBox
            // 
            resources.ApplyResources(this.IaCheckBox, "IaCheckBox");
            this.IaCheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.IaCheckBox.Name = "IaCheckBox";
            this.IaCheckBox.UseVisualStyleBackColor = true;
            this.IaCheckBox.CheckStateChanged += new System.EventHandler(this.IaCheckBox_CheckStateChanged);
            // 
            // UaCheckBox
            // 
            resources.ApplyResources(this.UaCheckBox, "UaCheckBox");
            this.UaCheckBox.ForeColor = System.Drawing.Color.Yellow;
            this.UaCheckBox.Name = "UaCheckBox";
            this.UaCheckBox.UseVisualStyleBackColor = true;
            this.UaCheckBox.CheckStateChanged += new System.EventHandler(this.UaCheckBox_CheckStateChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.FreqTextBox);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // FreqTextBox
            // 
            resources.ApplyResources(this.FreqTextBox, "FreqTextBox");
            this.FreqTextBox.Name = "FreqTextBox";
            this.FreqTextBox.TextChanged += new System.EventHandler(this.FreqTextBox_TextChanged);
            this.FreqTextBox.Enter += new System.EventHandler(this.FreqTextBox_Enter);
            this.FreqTextBox.Leave += new System.EventHandler(this.FreqTextBox_Leave);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.MaxErrorTextBox);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.KiTextBox);
            this.groupBox3.Controls.Add(this.KuTextBox);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // MaxErrorTextBox
            // 
            resources.ApplyResources(this.MaxErrorTextBox, "MaxErrorTextBox");
            this.MaxErrorTextBox.Name = "MaxErrorTextBox";
            this.MaxErrorTextBox.TextChanged += new System.EventHandler(this.MaxErrorTextBox_TextChanged);
            this.MaxErrorTextBox.Enter += new System.EventHandler(this.MaxErrorTextBox_Enter);
            this.MaxErrorTextBox.Leave += new System.EventHandler(this.MaxErrorTextBox_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // KiTextBox
            // 
            resources.ApplyResources(this.KiTextBox, "KiTextBox");
            this.KiTextBox.Name = "KiTextBox";
            this.KiTextBox.TextChanged += new System.EventHandler(this.KiTextBox_TextChanged);
            this.KiTextBox.Enter += new System.EventHandler(this.KiTextBox_Enter);
            this.KiTextBox.Leave += new System.EventHandler(this.KiTextBox_Leave);
            // 
            // KuTextBox
            // 
            resources.ApplyResources(this.KuTextBox, "KuTextBox");
            this.KuTextBox.Name = "KuTextBox";
            this.KuTextBox.TextChanged += new System.EventHandler(this.KuTextBox_TextChanged);
            this.KuTextBox.Enter += new System.EventHandler(this.KuTextBox_Enter);
            this.KuTextBox.Leave += new System.EventHandler(this.KuTextBox_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Green;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Yellow;
            this.label7.Name = "label7";
            // 
            // UcUaTextBox
            // 
            resources.ApplyResources(this.UcUaTextBox, "UcUaTextBox");
            this.UcUaTextBox.Name = "UcUaTextBox";
            this.UcUaTextBox.TextChanged += new System.EventHandler(this.UcUaTextBox_TextChanged);
            this.UcUaTextBox.Enter += new System.EventHandler(this.UcUaTextBox_Enter);
            this.UcUaTextBox.Leave += new System.EventHandler(this.UcUaTextBox_Leave);
            // 
            // UbUcTextBox
            // 
            resources.ApplyResources(this.UbUcTextBox, "UbUcTextBox");
            this.UbUcTextBox.Name = "UbUcTextBox";
            this.UbUcTextBox.ReadOnly = true;
            // 
            // UaUbTextBox
            // 
            resources.ApplyResources(this.UaUbTextBox, "UaUbTextBox");
            this.UaUbTextBox.Name = "UaUbTextBox";
            this.UaUbTextBox.TextChanged += new System.EventHandler(this.UaUbTextBox_TextChanged);
            this.UaUbTextBox.Enter += new System.EventHandler(this.UaUbTextBox_Enter);
            this.UaUbTextBox.Leave += new System.EventHandler(this.UaUbTextBox_Leave);
            // 
            // AtoCButton
            // 
            resources.ApplyResources(this.AtoCButton, "AtoCButton");
            this.AtoCButton.Name = "AtoCButton";
            this.AtoCButton.UseVisualStyleBackColor = true;
            this.AtoCButton.Click += new System.EventHandler(this.AtoCButton_Click);
            // 
            // AtoBButton
            // 
            resources.ApplyResources(this.AtoBButton, "AtoBButton");
            this.AtoBButton.Name = "AtoBButton";
            this.AtoBButton.UseVisualStyleBackColor = true;
            this.AtoBButton.Click += new System.EventHandler(this.AtoBButton_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Name = "label2";
            // 
            // UIcTextBox
            // 
            resources.ApplyResources(this.UIcTextBox, "UIcTextBox");
            this.UIcTextBox.Name = "UIcTextBox";
            this.UIcTextBox.TextChanged += new System.EventHandler(this.UIcTextBox_TextChanged);
            this.UIcTextBox.Enter += new System.EventHandler(this.UIcTextBox_Enter);
            this.UIcTextBox.Leave += new System.EventHandler(this.UIcTextBox_Leave);
            // 
            // UIbTextBox
            // 
            resources.ApplyResources(this.UIbTextBox, "UIbTextBox");
            this.UIbTextBox.Name = "UIbTextBox";
            this.UIbTextBox.TextChanged += new System.EventHandler(this.UIbTextBox_TextChanged);
            this.UIbTextBox.Enter += new System.EventHandler(this.UIbTextBox_Enter);
            this.UIbTextBox.Leave += new System.EventHandler(this.UIbTextBox_Leave);
            // 
            // UIaTextBox
            // 
            resources.ApplyResources(this.UIaTextBox, "UIaTextBox");
            this.UIaTextBox.Name = "UIaTextBox";
            this.UIaTextBox.TextChanged += new System.EventHandler(this.UIaTextBox_TextChanged);
            this.UIaTextBox.Enter += new System.EventHandler(this.UIaTextBox_Enter);
            this.UIaTextBox.Leave += new System.EventHandler(this.UIaTextBox_Leave);
            // 
            // IcTextBox
            // 
            resources.ApplyResources(this.IcTextBox, "IcTextBox");
            this.IcTextBox.Name = "IcTextBox";
            this.IcTextBox.TextChanged += new System.EventHandler(this.IcTextBox_TextChanged);
            this.IcTextBox.Enter += new System.EventHandler(this.IcTextBox_Enter);
            this.IcTextBox.Leave += new System.EventHandler(this.IcTextBox_Leave);
            // 
            // UcTextBox
            // 
            resources.ApplyResources(this.UcTextBox, "UcTextBox");
            this.UcTextBox.Name = "UcTextBox";
            this.UcTextBox.TextChanged += new System.EventHandler(this.UcTextBox_TextChanged);
            this.UcTextBox.Enter += new System.EventHandler(this.UcTextBox_Enter);
            this.UcTextBox.Leave += new System.EventHandler(this.UcTextBox_Leave);
            // 
            // UbTextBox
            // 
            resources.ApplyResources(this.UbTextBox, "UbTextBox");
            this.UbTextBox.Name = "UbTextBox";
            this.UbTextBox.TextChanged += new System.EventHandler(this.UbTextBox_TextChanged);
            this.UbTextBox.Enter += new System.EventHandler(this.UbTextBox_Enter);
            this.UbTextBox.Leave += new System.EventHandler(this.UbTextBox_Leave);
            // 
            // IbTextBox
            // 
            resources.ApplyResources(this.IbTextBox, "IbTextBox");
            this.IbTextBox.Name = "IbTextBox";
            this.IbTextBox.TextChanged += new System.EventHandler(this.IbTextBox_TextChanged);
            this.IbTextBox.Enter += new System.EventHandler(this.IbTextBox_Enter);
            this.IbTextBox.Leave += new System.EventHandler(this.IbTextBox_Leave);
            // 
            // IaTextBox
            // 
            resources.ApplyResources(this.IaTextBox, "IaTextBox");
            this.IaTextBox.Name = "IaTextBox";
            this.IaTextBox.TextChanged += new System.EventHandler(this.IaTextBox_TextChanged);
            this.IaTextBox.Enter += new System.EventHandler(this.IaTextBox_Enter);
            this.IaTextBox.Leave += new System.EventHandler(this.IaTextBox_Leave);
            // 
            // UaTextBox
            // 
            resources.ApplyResources(this.UaTextBox, "UaTextBox");
            this.UaTextBox.Name = "UaTextBox";
            this.UaTextBox.TextChanged += new System.EventHandler(this.UaTextBox_TextChanged);
            this.UaTextBox.Enter += new System.EventHandler(this.UaTextBox_Enter);
            this.UaTextBox.Leave += new System.EventHandler(this.UaTextBox_Leave);
            // 
            // MainTimer
            // 
            this.MainTimer.Interval = 200;
            this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // CalcTimer
            // 
            this.CalcTimer.Interval = 1000;
            this.CalcTimer.Tick += new System.EventHandler(this.CalcTimer_Tick);
            // 
            // OpenMetodFileDialog
            // 
            resources.ApplyResources(this.OpenMetodFileDialog, "OpenMetodFileDialog");
            // 
            // SaveMetodFileDialog
            // 
            resources.ApplyResources(this.SaveMetodFileDialog, "SaveMetodFileDialog");
            // 
            // MarsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "MarsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarsForm_FormClosing);
            this.Load += new System.EventHandler(this.MarsForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.PowerGroupBox.ResumeLayout(false);
            this.PowerGroupBox.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ProfileGroupBox.ResumeLayout(false);
            this.ProfileGroupBox.PerformLayout();
            this.MeterPovGroupBox.ResumeLayout(false);
            this.SecondMeterPovPanel.ResumeLayout(false);
            this.SecondMeterPovPanel.PerformLayout();
            this.FirstMeterPovPanel.ResumeLayout(false);
            this.FirstMeterPovPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Holds what is needed to show one test protocol as public fields that a caller fills in before
 * showing the form: result tables and their views, per-nominal data, meter settings,
 * reference-instrument details, and profile and result lists. The constructor builds the controls,
 * replaces their texts with localized strings from the MivaDex.TextItems resources, and creates an
 * empty IvtmInfo. The layout code adds a toolbar with save, Excel export and template export
 * buttons and a drop-down-only nominal picker. It also adds four read-only result grids in a
 * panel, a non-selectable info list, a reference-instrument label and a close button. The buttons,
 * the picker and the Load event are hooked to handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DataCnv;
using SourceLibrary;
using SourceGrid2;

namespace MivaDex
{
	/// <summary>
	/// Форма для показа протокола
	/// </summary>
	public partial class ReportForm : Form
	{
		/// <summary>
		/// dt and data_list both start empty, so indexing either before a caller adds entries
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public List<DataTable> dt = new List<DataTable>();
		public List<DataView> data_list = new List<DataView>();
  	    public List<__NominalData> NominalBlock = new List<__NominalData>();
		//--------------------------
          public int MetodType;
          public int Schem;  //Выбранная схема испытаний
          public double Class;   // Класс точности счетчика
          public string DeviceName;  // тип счетчика
          public string Number;   // номер прибора
          public string Year;  // год выпуска прибора
          public int PowerType;  // тип выхода - частота или код 
          public int PreobType;  // тип выхода преобразователя АЦДПП
          public int PreobOutput;  // тир выхода АЦДПП  // Added in v.1.0.2
          public double Min; // минимальная мощность для тестирования
          public double Max; // максимальная мощность для тестирования
          public double PerMin; // Значение поверочной мощности
          public double PerMax; // Значение поверочной мощности
          public int ErrorType; // Тип расчета погрешности
          public string StrPreobOutput;  // Added in v.1.0.2
		  //Поля данных об эталоне, с которым проводились испытания
          public DateTime CalibrationDate;		// Дата калибровки
		  /// <summary>
		  /// EtDevice, EtVersion, EtNumber and CalibrationDate describe the reference instrument.
		  /// EtNumber is an int, so a serial number with letters or leading zeros cannot be held as
		  /// written.
		  /// </summary>
		  public string EtDevice;
          public string EtVersion;
		  public int EtNumber;
		//---------------------------------------
		  public List<TProfile> prof_list=new List<TProfile>();
       	  public List<__meter_res> results=new List<__meter_res>();
          public _IvtmInfo IvtmInfo;
		  
		  /// <summary>
		  /// Starts as an empty string rather than null, so it can be concatenated or compared
		  /// before a caller sets it.
		  /// </summary>
		  public string MetodName = "";
          public ResourceManager LocRM;
          private IContainer components;
          private ToolStrip toolStrip1;
          private ToolStripButton SaveResultsButton;
          private ToolStripButton ExportExcelButton;
          private ToolStripComboBox NominalComboBox;
          private Button button1;
          private ListBox InfoListBox;
          private ToolStripLabel toolStripLabel1;
          private Panel panel1;
          private DataGrid ResDataGrid;
          private ToolStripSeparator toolStripSeparator1;
          private SaveFileDialog SaveResultsFileDialog;
          private DataGrid Res2DataGrid;
          private DataGrid Res3DataGrid;
          private DataGrid Res4DataGrid;
          private Label EtalonStripLabel;
          private int shift_tables = 4;
          private int last_column = 10;
          private ToolStripButton ExportTemplate;
		  
		  public ReportForm()
		  {
            // Must run first, because the controls below are created here. The localized texts set
            // afterwards replace the ones ApplyResources gave them.
            InitializeComponent();
            // GetString returns null for a missing key. The nominal label would then show only ":"
            // and the other texts would be null.
            LocRM = new ResourceManager("MivaDex.TextItems", Assembly.GetExecutingAssembly());
            Text = LocRM.GetString("TestingResultsString");
            toolStripLabel1.Text = LocRM.GetString("NominalValuesString") + ":";
            SaveResultsButton.ToolTipText = (LocRM.GetString("SaveTestingResultsToFileString"));   
            ExportExcelButton.ToolTipText=(LocRM.GetString("ExportExcelString"));
            ExportTemplate.ToolTipText = (LocRM.GetString("ExportFileTemplateString"));
            button1.Text = LocRM.GetString("CloseString");

            // Created here so IvtmInfo is not null unless a caller replaces it.
            IvtmInfo = new _IvtmInfo();
		  }
        
          

		/// <summary>
		/// These Excel handles are typed as object, so their members can only be reached through
		/// reflection on excelType, a cast or dynamic binding; appProgID and args go with that
		/// late-bound path.
		/// </summary>
		public string appProgID;
		public object excel;
		public Type excelType;
		public object[] args;
		public object workbooks;
		public object workbook;
		public object worksheets;
		public object worksheet;
		public object cell;
		public object cell1;
		public object cell2;
		public object range;
		public object f;
		public object bb;
		public object borders;
		public object item, item1, border, xlBorder; // линии рамки, как bb

    
        /// <summary>
        /// Unlike the object fields above, ws and the Word doc and table are typed interop
        /// references, so their members bind at compile time and the Office interop assemblies must
        /// be referenced.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet ws;
        
		Microsoft.Office.Interop.Word.Document doc;
		Microsoft.Office.Interop.Word.Table table;

		/// <summary>
		/// InitializeComponent never assigns components, so it stays null here and the null check
		/// is what keeps Dispose from throwing.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false when this runs from the finalizer, where other managed objects
			// may already be finalized, so components is touched only on the true path.
			if( disposing )
			{
			    if (components != null) 
                {
			    components.Dispose();
			    } 
			}
			// Runs in both cases so that the Form releases its own window handle and controls.
			base.Dispose( disposing );
		}

        /// <summary>
        /// button1 carries DialogResult.OK, so when the form is shown with ShowDialog that button
        /// closes it without any Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveResultsButton = new System.Windows.Forms.ToolStripButton();
            this.ExportExcelButton = new System.Windows.Forms.ToolStripButton();
            this.ExportTemplate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.NominalComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.InfoListBox = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Res4DataGrid = new System.Windows.Forms.DataGrid();
            this.Res3DataGrid = new System.Windows.Forms.DataGrid();
            this.Res2DataGrid = new System.Windows.Forms.DataGrid();
            this.ResDataGrid = new System.Windows.Forms.DataGrid();
            this.SaveResultsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.EtalonStripLabel = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Res4DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Res3DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Res2DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveResultsButton,
            this.ExportExcelButton,
            this.ExportTemplate,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.NominalComboBox});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // SaveResultsButton
            // 
            this.SaveResultsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveResultsButton.Image = global::MivaDex.Properties.Resources.saveHS;
            resources.ApplyResources(this.SaveResultsButton, "SaveResultsButton");
            this.SaveResultsButton.Name = "SaveResultsButton";
            this.SaveResultsButton.Click += new System.EventHandler(this.SaveResultsButton_Click);
            // 
            // ExportExcelButton
            // 
            this.ExportExcelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ExportExcelButton, "ExportExcelButton");
            this.ExportExcelButton.Name = "ExportExcelButton";
            this.ExportExcelButton.Click += new System.EventHandler(this.ExportExcelButton_Click);
            // 
            // ExportTemplate
            // 
            this.ExportTemplate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ExportTemplate, "ExportTemplate");
            this.ExportTemplate.Name = "ExportTemplate";
            this.ExportTemplate.Click += new System.EventHandler(this.TemplateExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // NominalComboBox
            // 
            this.NominalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NominalComboBox.Name = "NominalComboBox";
            resources.ApplyResources(this.NominalComboBox, "NominalComboBox");
            this.NominalComboBox.SelectedIndexChanged += new System.EventHandler(this.NominalComboBox_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // InfoListBox
            // 
            this.InfoListBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this.InfoListBox, "InfoListBox");
            this.InfoListBox.FormattingEnabled = true;
            this.InfoListBox.Name = "InfoListBox";
            this.InfoListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Res4DataGrid);
            this.panel1.Controls.Add(this.Res3DataGrid);
            this.panel1.Controls.Add(this.Res2DataGrid);
            this.panel1.Controls.Add(this.ResDataGrid);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Res4DataGrid
            // 
            this.Res4DataGrid.AllowSorting = false;
            this.Res4DataGrid.DataMember = "";
            this.Res4DataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Res4DataGrid, "Res4DataGrid");
            this.Res4DataGrid.Name = "Res4DataGrid";
            this.Res4DataGrid.ReadOnly = true;
            // 
            // Res3DataGrid
            // 
            this.Res3DataGrid.AllowSorting = false;
            this.Res3DataGrid.DataMember = "";
            this.Res3DataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Res3DataGrid, "Res3DataGrid");
            this.Res3DataGrid.Name = "Res3DataGrid";
            this.Res3DataGrid.ReadOnly = true;
            // 
            // Res2DataGrid
            // 
            this.Res2DataGrid.AllowSorting = false;
            this.Res2DataGrid.DataMember = "";
            this.Res2DataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Res2DataGrid, "Res2DataGrid");
            this.Res2DataGrid.Name = "Res2DataGrid";
            this.Res2DataGrid.ReadOnly = true;
            // 
            // ResDataGrid
            // 
            this.ResDataGrid.AllowSorting = false;
            this.ResDataGrid.DataMember = "";
            this.ResDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ResDataGrid, "ResDataGrid");
            this.ResDataGrid.Name = "ResDataGrid";
            this.ResDataGrid.ReadOnly = true;
            // 
            // EtalonStripLabel
            // 
            resources.ApplyResources(this.EtalonStripLabel, "EtalonStripLabel");
            this.EtalonStripLabel.BackColor = System.Drawing.SystemColors.Control;
            this.EtalonStripLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EtalonStripLabel.Name = "EtalonStripLabel";
            // 
            // ReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EtalonStripLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.InfoListBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Res4DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Res3DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Res2DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}

using System;
using System.Windows.Forms;
using System.Drawing;
using ADODB;
using InsERT;
using System.Collections.Generic;
using OfficeOpenXml;

namespace KalkulacjeCen
{
	public partial class frmMain : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lWait;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmdExport;
		private System.Windows.Forms.RadioButton rbNoFilter;
		/// <summary>
		/// Image order matters. Index 0 is the filter-on image used by rbFilter, and index 1 is the
		/// filter-off image used by rbNoFilter.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.RadioButton rbFilter;
		private System.Windows.Forms.Button cmdParameters;
		private System.Windows.Forms.Label lUzytkownik;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lDataCzas;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkDataDostawy;
		private System.Windows.Forms.Label lOkres;
		private System.Windows.Forms.ComboBox cmbDataDostawy;
		private System.Windows.Forms.Button cmdPobierzTowary;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbCecha;
		private System.Windows.Forms.ComboBox cmbGrupa;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbMagazyn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Hidden at startup. Its progress bar is also hidden separately, so showing the panel
		/// alone shows only the label.
		/// </summary>
		private System.Windows.Forms.Panel panelWait;
		private System.Windows.Forms.ProgressBar myProgressBar;
		/// <summary>
		/// Scroll and SizeChanged both call SetControlPositionAndWidth, so controls placed over the
		/// grid stay aligned with it.
		/// </summary>
		private Sirius.GridView myResultGrid;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		/// <summary>
		/// Neither timer is enabled here. Both tick only after code starts them: myTime every 1000
		/// ms and myColorTime every 500 ms.
		/// </summary>
		private System.Windows.Forms.Timer myTime;
		private System.Windows.Forms.Timer myColorTime;
		/// <summary>
		/// Hidden at startup. It holds the detail and price-editing controls for the current row.
		/// </summary>
		private System.Windows.Forms.Panel myPanel;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button cmdZmien;
		private System.Windows.Forms.ComboBox cmbTyp;
		private System.Windows.Forms.TextBox txtWartosc;
		private System.Windows.Forms.ComboBox cmbCena;
		private System.Windows.Forms.ComboBox cmbOperacja;
		private System.Windows.Forms.TextBox txtCDBruttoView2;
		private System.Windows.Forms.TextBox txtCDVATView2;
		private System.Windows.Forms.TextBox txtCDNettoView2;
		private System.Windows.Forms.Label lCenaDostawy;
		private System.Windows.Forms.Label lCenaKartotekowa;
		private System.Windows.Forms.Button cmdPokazDokDostawy;
		private System.Windows.Forms.TextBox txtStawkaVAT;
		private System.Windows.Forms.TextBox txtPKWIU;
		private System.Windows.Forms.TextBox txtSWW;
		private System.Windows.Forms.TextBox txtDokumentDostawy;
		private System.Windows.Forms.TextBox txtDostawca;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lSeparator;
		private System.Windows.Forms.TextBox txtCKZyskView;
		private System.Windows.Forms.TextBox txtCKBruttoView;
		/// <summary>
		/// Starts disabled.
		/// </summary>
		private System.Windows.Forms.Button cmdCKZmien;
		private System.Windows.Forms.TextBox txtCKVATView;
		private System.Windows.Forms.TextBox txtCKZyskEdit;
		private System.Windows.Forms.TextBox txtCKNettoView;
		private System.Windows.Forms.TextBox txtCKBruttoEdit;
		private System.Windows.Forms.TextBox txtCKMarzaView;
		private System.Windows.Forms.TextBox txtCKVATEdit;
		private System.Windows.Forms.Label lZyskView;
		/// <summary>
		/// The edit boxes for margin, net, VAT, gross and profit all start read-only and share the
		/// same Enter, Leave, KeyDown and KeyPress handlers.
		/// </summary>
		private System.Windows.Forms.TextBox txtCKNettoEdit;
		private System.Windows.Forms.Label lBruttoView;
		private System.Windows.Forms.TextBox txtCKMarzaEdit;
		private System.Windows.Forms.Label lVATView;
		private System.Windows.Forms.Label lZyskEdit;
		private System.Windows.Forms.Label lNettoView;
		private System.Windows.Forms.Label lBruttoEdit;
		private System.Windows.Forms.Label lMarzaView;
		private System.Windows.Forms.Label lVATEdit;
		private System.Windows.Forms.TextBox txtCDBruttoView;
		private System.Windows.Forms.Label lNettoEdit;
		private System.Windows.Forms.TextBox txtCDVATView;
		private System.Windows.Forms.Label lMarzaEdit;
		private System.Windows.Forms.TextBox txtCDNettoView;
		private System.Windows.Forms.SaveFileDialog mySaveFileDialog;

		/// <summary>
		/// Designer-maintained layout. Controls are added to the form in the order panel2, myPanel,
		/// panel1. The last one added docks first, so the top and bottom panels take their edges
		/// before panel2 fills the space left. Reordering those Add calls changes the layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.lWait = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdExport = new System.Windows.Forms.Button();
			this.rbNoFilter = new System.Windows.Forms.RadioButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.rbFilter = new System.Windows.Forms.RadioButton();
			this.cmdParameters = new System.Windows.Forms.Button();
			this.lUzytkownik = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lDataCzas = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkDataDostawy = new System.Windows.Forms.CheckBox();
			this.lOkres = new System.Windows.Forms.Label();
			this.cmbDataDostawy = new System.Windows.Forms.ComboBox();
			this.cmdPobierzTowary = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbCecha = new System.Windows.Forms.ComboBox();
			this.cmbGrupa = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbMagazyn = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelWait = new System.Windows.Forms.Panel();
			this.myProgressBar = new System.Windows.Forms.ProgressBar();
			this.myResultGrid = new Sirius.GridView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.myTime = new System.Windows.Forms.Timer(this.components);
			this.myColorTime = new System.Windows.Forms.Timer(this.components);
			this.myPanel = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmdZmien = new System.Windows.Forms.Button();
			this.cmbTyp = new System.Windows.Forms.ComboBox();
			this.txtWartosc = new System.Windows.Forms.TextBox();
			this.cmbCena = new System.Windows.Forms.ComboBox();
			this.cmbOperacja = new System.Windows.Forms.ComboBox();
			this.txtCDBruttoView2 = new System.Windows.Forms.TextBox();
			this.txtCDVATView2 = new System.Windows.Forms.TextBox();
			this.txtCDNettoView2 = new System.Windows.Forms.TextBox();
			this.lCenaDostawy = new System.Windows.Forms.Label();
			this.lCenaKartotekowa = new System.Windows.Forms.Label();
			this.cmdPokazDokDostawy = new System.Windows.Forms.Button();
			this.txtStawkaVAT = new System.Windows.Forms.TextBox();
			this.txtPKWIU = new System.Windows.Forms.TextBox();
			this.txtSWW = new System.Windows.Forms.TextBox();
			this.txtDokumentDostawy = new System.Windows.Forms.TextBox();
			this.txtDostawca = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lSeparator = new System.Windows.Forms.Label();
			this.txtCKZyskView = new System.Windows.Forms.TextBox();
			this.txtCKBruttoView = new System.Windows.Forms.TextBox();
			this.cmdCKZmien = new System.Windows.Forms.Button();
			this.txtCKVATView = new System.Windows.Forms.TextBox();
			this.txtCKZyskEdit = new System.Windows.Forms.TextBox();
			this.txtCKNettoView = new System.Windows.Forms.TextBox();
			this.txtCKBruttoEdit = new System.Windows.Forms.TextBox();
			this.txtCKMarzaView = new System.Windows.Forms.TextBox();
			this.txtCKVATEdit = new System.Windows.Forms.TextBox();
			this.lZyskView = new System.Windows.Forms.Label();
			this.txtCKNettoEdit = new System.Windows.Forms.TextBox();
			this.lBruttoView = new System.Windows.Forms.Label();
			this.txtCKMarzaEdit = new System.Windows.Forms.TextBox();
			this.lVATView = new System.Windows.Forms.Label();
			this.lZyskEdit = new System.Windows.Forms.Label();
			this.lNettoView = new System.Windows.Forms.Label();
			this.lBruttoEdit = new System.Windows.Forms.Label();
			this.lMarzaView = new System.Windows.Forms.Label();
			this.lVATEdit = new System.Windows.Forms.Label();
			this.txtCDBruttoView = new System.Windows.Forms.TextBox();
			this.lNettoEdit = new System.Windows.Forms.Label();
			this.txtCDVATView = new System.Windows.Forms.TextBox();
			this.lMarzaEdit = new System.Windows.Forms.Label();
			this.txtCDNettoView = new System.Windows.Forms.TextBox();
			this.mySaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelWait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
			this.myPanel.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lWait
			// 
			this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lWait.Location = new System.Drawing.Point(0, 0);
			this.lWait.Name = "lWait";
			this.lWait.Size = new System.Drawing.Size(207, 34);
			this.lWait.TabIndex = 0;
			this.lWait.Text = "Proszę czekać ...";
			this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.panel1.Controls.Add(this.cmdExport);
			this.panel1.Controls.Add(this.rbNoFilter);
			this.panel1.Controls.Add(this.rbFilter);
			this.panel1.Controls.Add(this.cmdParameters);
			this.panel1.Controls.Add(this.lUzytkownik);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.lDataCzas);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1398, 73);
			this.panel1.TabIndex = 4;
			// 
			// cmdExport
			// 
			this.cmdExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmdExport.Image = ((System.Drawing.Image)(resources.GetObject("cmdExport.Image")));
			this.cmdExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdExport.Location = new System.Drawing.Point(113, 1);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(86, 33);
			this.cmdExport.TabIndex = 32;
			this.cmdExport.Text = "Eksport";
			this.cmdExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdExport.UseVisualStyleBackColor = true;
			this.cmdExport.Click += new System.EventHandler(this.CmdExportClick);
			// 
			// rbNoFilter
			// 
			this.rbNoFilter.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbNoFilter.Checked = true;
			this.rbNoFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbNoFilter.ImageIndex = 1;
			this.rbNoFilter.ImageList = this.imageList1;
			this.rbNoFilter.Location = new System.Drawing.Point(261, 1);
			this.rbNoFilter.Name = "rbNoFilter";
			this.rbNoFilter.Size = new System.Drawing.Size(42, 32);
			this.rbNoFilter.TabIndex = 31;
			this.rbNoFilter.TabStop = true;
			this.rbNoFilter.UseVisualStyleBackColor = true;
			this.rbNoFilter.Click += new System.EventHandler(this.RbNoFilterClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "funnel_add.ico");
			this.imageList1.Images.SetKeyName(1, "funnel_delete.ico");
			// 
			// rbFilter
			// 
			this.rbFilter.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbFilter.ImageIndex = 0;
			this.rbFilter.ImageList = this.imageList1;
			this.rbFilter.Location = new System.Drawing.Point(219, 1);
			this.rbFilter.Name = "rbFilter";
			this.rbFilter.Size = new System.Drawing.Size(42, 32);
			this.rbFilter.TabIndex = 30;
			this.rbFilter.UseVisualStyleBackColor = true;
			this.rbFilter.Click += new System.EventHandler(this.RbFilterClick);
			// 
			// cmdParameters
			// 
			this.cmdParameters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmdParameters.Image = ((System.Drawing.Image)(resources.GetObject("cmdParameters.Image")));
			this.cmdParameters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdParameters.Location = new System.Drawing.Point(9, 1);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(100, 33);
			this.cmdParameters.TabIndex = 0;
			this.cmdParameters.Text = "Parametry";
			this.cmdParameters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdParameters.UseVisualStyleBackColor = true;
			this.cmdParameters.Click += new System.EventHandler(this.CmdParametersClick);
			// 
			// lUzytkownik
			// 
			this.lUzytkownik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lUzytkownik.Location = new System.Drawing.Point(560, 2);
			this.lUzytkownik.Name = "lUzytkownik";
			this.lUzytkownik.Size = new System.Drawing.Size(305, 25);
			this.lUzytkownik.TabIndex = 25;
			this.lUzytkownik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new System.Drawing.Point(488, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(87, 25);
			this.label3.TabIndex = 24;
			this.label3.Text = "Użytkownik:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lDataCzas
			// 
			this.lDataCzas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lDataCzas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lDataCzas.Location = new System.Drawing.Point(1238, 1);
			this.lDataCzas.Name = "lDataCzas";
			this.lDataCzas.Size = new System.Drawing.Size(160, 25);
			this.lDataCzas.TabIndex = 23;
			this.lDataCzas.Text = "2007-10-10 12:12:12";
			this.lDataCzas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkDataDostawy);
			this.groupBox1.Controls.Add(this.lOkres);
			this.groupBox1.Controls.Add(this.cmbDataDostawy);
			this.groupBox1.Controls.Add(this.cmdPobierzTowary);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbCecha);
			this.groupBox1.Controls.Add(this.cmbGrupa);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.cmbMagazyn);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(0, 28);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1398, 45);
			this.groupBox1.TabIndex = 22;
			this.groupBox1.TabStop = false;
			// 
			// checkDataDostawy
			// 
			this.checkDataDostawy.AutoSize = true;
			this.checkDataDostawy.Checked = true;
			this.checkDataDostawy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkDataDostawy.Location = new System.Drawing.Point(734, 17);
			this.checkDataDostawy.Name = "checkDataDostawy";
			this.checkDataDostawy.Size = new System.Drawing.Size(97, 17);
			this.checkDataDostawy.TabIndex = 52;
			this.checkDataDostawy.Text = "Data dostawy:";
			this.checkDataDostawy.UseVisualStyleBackColor = true;
			this.checkDataDostawy.CheckedChanged += new System.EventHandler(this.CheckDataDostawyCheckedChanged);
			// 
			// lOkres
			// 
			this.lOkres.AutoSize = true;
			this.lOkres.Location = new System.Drawing.Point(1000, 19);
			this.lOkres.Name = "lOkres";
			this.lOkres.Size = new System.Drawing.Size(0, 13);
			this.lOkres.TabIndex = 51;
			// 
			// cmbDataDostawy
			// 
			this.cmbDataDostawy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataDostawy.FormattingEnabled = true;
			this.cmbDataDostawy.Items.AddRange(new object[] {
									"bieżący dzień",
									"bieżący tydzień",
									"bieżący miesiąc",
									"bieżący kwartał",
									"bieżący rok",
									"ostatnie 7 dni",
									"ostatnie 30 dni",
									"dowolny miesiąc",
									"dowolny okres"});
			this.cmbDataDostawy.Location = new System.Drawing.Point(834, 15);
			this.cmbDataDostawy.MaxDropDownItems = 10;
			this.cmbDataDostawy.Name = "cmbDataDostawy";
			this.cmbDataDostawy.Size = new System.Drawing.Size(160, 21);
			this.cmbDataDostawy.TabIndex = 49;
			this.cmbDataDostawy.SelectedIndexChanged += new System.EventHandler(this.CmbDataDostawySelectedIndexChanged);
			// 
			// cmdPobierzTowary
			// 
			this.cmdPobierzTowary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdPobierzTowary.BackColor = System.Drawing.SystemColors.Control;
			this.cmdPobierzTowary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmdPobierzTowary.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdPobierzTowary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdPobierzTowary.Location = new System.Drawing.Point(1295, 11);
			this.cmdPobierzTowary.Name = "cmdPobierzTowary";
			this.cmdPobierzTowary.Size = new System.Drawing.Size(100, 28);
			this.cmdPobierzTowary.TabIndex = 48;
			this.cmdPobierzTowary.Text = "Pobierz towary";
			this.cmdPobierzTowary.UseVisualStyleBackColor = true;
			this.cmdPobierzTowary.Click += new System.EventHandler(this.CmdPobierzTowaryClick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(488, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 47;
			this.label2.Text = "Cecha towaru:";
			// 
			// cmbCecha
			// 
			this.cmbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCecha.FormattingEnabled = true;
			this.cmbCecha.Location = new System.Drawing.Point(566, 15);
			this.cmbCecha.Name = "cmbCecha";
			this.cmbCecha.Size = new System.Drawing.Size(160, 21);
			this.cmbCecha.TabIndex = 45;
			this.cmbCecha.SelectedIndexChanged += new System.EventHandler(this.ComboItemChange);
			// 
			// cmbGrupa
			// 
			this.cmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrupa.FormattingEnabled = true;
			this.cmbGrupa.Location = new System.Drawing.Point(325, 15);
			this.cmbGrupa.Name = "cmbGrupa";
			this.cmbGrupa.Size = new System.Drawing.Size(160, 21);
			this.cmbGrupa.TabIndex = 2;
			this.cmbGrupa.SelectedIndexChanged += new System.EventHandler(this.ComboItemChange);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(234, 19);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(91, 13);
			this.label8.TabIndex = 44;
			this.label8.Text = "Grupa towarowa:";
			// 
			// cmbMagazyn
			// 
			this.cmbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMagazyn.FormattingEnabled = true;
			this.cmbMagazyn.Location = new System.Drawing.Point(56, 15);
			this.cmbMagazyn.Name = "cmbMagazyn";
			this.cmbMagazyn.Size = new System.Drawing.Size(175, 21);
			this.cmbMagazyn.TabIndex = 0;
			this.cmbMagazyn.SelectedIndexChanged += new System.EventHandler(this.ComboItemChange);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 22;
			this.label1.Text = "Magazyn:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panelWait);
			this.panel2.Controls.Add(this.myResultGrid);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 73);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1398, 217);
			this.panel2.TabIndex = 6;
			// 
			// panelWait
			// 
			this.panelWait.Controls.Add(this.lWait);
			this.panelWait.Controls.Add(this.myProgressBar);
			this.panelWait.Location = new System.Drawing.Point(405, 83);
			this.panelWait.Name = "panelWait";
			this.panelWait.Size = new System.Drawing.Size(207, 57);
			this.panelWait.TabIndex = 2;
			this.panelWait.Visible = false;
			// 
			// myProgressBar
			// 
			this.myProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myProgressBar.Location = new System.Drawing.Point(0, 34);
			this.myProgressBar.Name = "myProgressBar";
			this.myProgressBar.Size = new System.Drawing.Size(207, 23);
			this.myProgressBar.TabIndex = 1;
			this.myProgressBar.Visible = false;
			// 
			// myResultGrid
			// 
			this.myResultGrid.AllowSorting = false;
			this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
			this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.myResultGrid.CaptionVisible = false;
			this.myResultGrid.DataMember = "";
			this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myResultGrid.FlatMode = true;
			this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
			this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
			this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.myResultGrid.Location = new System.Drawing.Point(0, 0);
			this.myResultGrid.Name = "myResultGrid";
			this.myResultGrid.ReadOnly = true;
			this.myResultGrid.RowHeadersVisible = false;
			this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
			this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.myResultGrid.Size = new System.Drawing.Size(1398, 217);
			this.myResultGrid.TabIndex = 1;
			this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
									this.dataGridTableStyle1});
			this.myResultGrid.TabStop = false;
			this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
			this.myResultGrid.Scroll += new System.EventHandler(this.SetControlPositionAndWidth);
			this.myResultGrid.SizeChanged += new System.EventHandler(this.SetControlPositionAndWidth);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
			this.dataGridTableStyle1.DataGrid = this.myResultGrid;
			this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
			this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dataGridTableStyle1.ReadOnly = true;
			this.dataGridTableStyle1.RowHeadersVisible = false;
			this.dataGridTableStyle1.RowHeaderWidth = 0;
			this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
			this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
			// 
			// myTime
			// 
			this.myTime.Interval = 1000;
			this.myTime.Tick += new System.EventHandler(this.MyTimeTick);
			// 
			// myColorTime
			// 
			this.myColorTime.Interval = 500;
			this.myColorTime.Tick += new System.EventHandler(this.MyColorTimeTick);
			// 
			// myPanel
			// 
			this.myPanel.Controls.Add(this.groupBox2);
			this.myPanel.Controls.Add(this.txtCDBruttoView2);
			this.myPanel.Controls.Add(this.txtCDVATView2);
			this.myPanel.Controls.Add(this.txtCDNettoView2);
			this.myPanel.Controls.Add(this.lCenaDostawy);
			this.myPanel.Controls.Add(this.lCenaKartotekowa);
			this.myPanel.Controls.Add(this.cmdPokazDokDostawy);
			this.myPanel.Controls.Add(this.txtStawkaVAT);
			this.myPanel.Controls.Add(this.txtPKWIU);
			this.myPanel.Controls.Add(this.txtSWW);
			this.myPanel.Controls.Add(this.txtDokumentDostawy);
			this.myPanel.Controls.Add(this.txtDostawca);
			this.myPanel.Controls.Add(this.label10);
			this.myPanel.Controls.Add(this.label9);
			this.myPanel.Controls.Add(this.label6);
			this.myPanel.Controls.Add(this.label5);
			this.myPanel.Controls.Add(this.label4);
			this.myPanel.Controls.Add(this.lSeparator);
			this.myPanel.Controls.Add(this.txtCKZyskView);
			this.myPanel.Controls.Add(this.txtCKBruttoView);
			this.myPanel.Controls.Add(this.cmdCKZmien);
			this.myPanel.Controls.Add(this.txtCKVATView);
			this.myPanel.Controls.Add(this.txtCKZyskEdit);
			this.myPanel.Controls.Add(this.txtCKNettoView);
			this.myPanel.Controls.Add(this.txtCKBruttoEdit);
			this.myPanel.Controls.Add(this.txtCKMarzaView);
			this.myPanel.Controls.Add(this.txtCKVATEdit);
			this.myPanel.Controls.Add(this.lZyskView);
			this.myPanel.Controls.Add(this.txtCKNettoEdit);
			this.myPanel.Controls.Add(this.lBruttoView);
			this.myPanel.Controls.Add(this.txtCKMarzaEdit);
			this.myPanel.Controls.Add(this.lVATView);
			this.myPanel.Controls.Add(this.lZyskEdit);
			this.myPanel.Controls.Add(this.lNettoView);
			this.myPanel.Controls.Add(this.lBruttoEdit);
			this.myPanel.Controls.Add(this.lMarzaView);
			this.myPanel.Controls.Add(this.lVATEdit);
			this.myPanel.Controls.Add(this.txtCDBruttoView);
			this.myPanel.Controls.Add(this.lNettoEdit);
			this.myPanel.Controls.Add(this.txtCDVATView);
			this.myPanel.Controls.Add(this.lMarzaEdit);
			this.myPanel.Controls.Add(this.txtCDNettoView);
			this.myPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myPanel.Location = new System.Drawing.Point(0, 290);
			this.myPanel.Name = "myPanel";
			this.myPanel.Size = new System.Drawing.Size(1398, 298);
			this.myPanel.TabIndex = 0;
			this.myPanel.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmdZmien);
			this.groupBox2.Controls.Add(this.cmbTyp);
			this.groupBox2.Controls.Add(this.txtWartosc);
			this.groupBox2.Controls.Add(this.cmbCena);
			this.groupBox2.Controls.Add(this.cmbOperacja);
			this.groupBox2.Location = new System.Drawing.Point(12, 175);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(357, 85);
			this.groupBox2.TabIndex = 142;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Zbiorcza zmian cen";
			// 
			// cmdZmien
			// 
			this.cmdZmien.Location = new System.Drawing.Point(259, 46);
			this.cmdZmien.Name = "cmdZmien";
			this.cmdZmien.Size = new System.Drawing.Size(85, 23);
			this.cmdZmien.TabIndex = 143;
			this.cmdZmien.Text = "Zmień";
			this.cmdZmien.UseVisualStyleBackColor = true;
			this.cmdZmien.Click += new System.EventHandler(this.CmdZmienClick);
			// 
			// cmbTyp
			// 
			this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTyp.FormattingEnabled = true;
			this.cmbTyp.Items.AddRange(new object[] {
									"o kwotę",
									"o procent"});
			this.cmbTyp.Location = new System.Drawing.Point(8, 47);
			this.cmbTyp.Name = "cmbTyp";
			this.cmbTyp.Size = new System.Drawing.Size(119, 21);
			this.cmbTyp.TabIndex = 133;
			// 
			// txtWartosc
			// 
			this.txtWartosc.Location = new System.Drawing.Point(133, 48);
			this.txtWartosc.Name = "txtWartosc";
			this.txtWartosc.Size = new System.Drawing.Size(116, 20);
			this.txtWartosc.TabIndex = 132;
			this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtWartosc.Enter += new System.EventHandler(this.TxtWartoscEnter);
			this.txtWartosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			this.txtWartosc.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// cmbCena
			// 
			this.cmbCena.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCena.FormattingEnabled = true;
			this.cmbCena.Items.AddRange(new object[] {
									"zmniejsz",
									"zwiększ"});
			this.cmbCena.Location = new System.Drawing.Point(133, 20);
			this.cmbCena.Name = "cmbCena";
			this.cmbCena.Size = new System.Drawing.Size(211, 21);
			this.cmbCena.TabIndex = 2;
			// 
			// cmbOperacja
			// 
			this.cmbOperacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOperacja.FormattingEnabled = true;
			this.cmbOperacja.Items.AddRange(new object[] {
									"Zmniejsz",
									"Zwiększ"});
			this.cmbOperacja.Location = new System.Drawing.Point(8, 20);
			this.cmbOperacja.Name = "cmbOperacja";
			this.cmbOperacja.Size = new System.Drawing.Size(119, 21);
			this.cmbOperacja.TabIndex = 1;
			// 
			// txtCDBruttoView2
			// 
			this.txtCDBruttoView2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCDBruttoView2.Location = new System.Drawing.Point(581, 222);
			this.txtCDBruttoView2.Name = "txtCDBruttoView2";
			this.txtCDBruttoView2.ReadOnly = true;
			this.txtCDBruttoView2.Size = new System.Drawing.Size(85, 20);
			this.txtCDBruttoView2.TabIndex = 141;
			this.txtCDBruttoView2.TabStop = false;
			this.txtCDBruttoView2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCDVATView2
			// 
			this.txtCDVATView2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCDVATView2.Location = new System.Drawing.Point(581, 198);
			this.txtCDVATView2.Name = "txtCDVATView2";
			this.txtCDVATView2.ReadOnly = true;
			this.txtCDVATView2.Size = new System.Drawing.Size(85, 20);
			this.txtCDVATView2.TabIndex = 140;
			this.txtCDVATView2.TabStop = false;
			this.txtCDVATView2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCDNettoView2
			// 
			this.txtCDNettoView2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCDNettoView2.Location = new System.Drawing.Point(581, 174);
			this.txtCDNettoView2.Name = "txtCDNettoView2";
			this.txtCDNettoView2.ReadOnly = true;
			this.txtCDNettoView2.Size = new System.Drawing.Size(85, 20);
			this.txtCDNettoView2.TabIndex = 139;
			this.txtCDNettoView2.TabStop = false;
			this.txtCDNettoView2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lCenaDostawy
			// 
			this.lCenaDostawy.Location = new System.Drawing.Point(581, 5);
			this.lCenaDostawy.Name = "lCenaDostawy";
			this.lCenaDostawy.Size = new System.Drawing.Size(85, 13);
			this.lCenaDostawy.TabIndex = 138;
			this.lCenaDostawy.Text = "Cena dostawy";
			// 
			// lCenaKartotekowa
			// 
			this.lCenaKartotekowa.Location = new System.Drawing.Point(675, 5);
			this.lCenaKartotekowa.Name = "lCenaKartotekowa";
			this.lCenaKartotekowa.Size = new System.Drawing.Size(85, 13);
			this.lCenaKartotekowa.TabIndex = 137;
			this.lCenaKartotekowa.Text = "Cena kartotekowa";
			// 
			// cmdPokazDokDostawy
			// 
			this.cmdPokazDokDostawy.Enabled = false;
			this.cmdPokazDokDostawy.Location = new System.Drawing.Point(125, 144);
			this.cmdPokazDokDostawy.Name = "cmdPokazDokDostawy";
			this.cmdPokazDokDostawy.Size = new System.Drawing.Size(231, 23);
			this.cmdPokazDokDostawy.TabIndex = 0;
			this.cmdPokazDokDostawy.Text = "Pokaż dokument dostawy";
			this.cmdPokazDokDostawy.UseVisualStyleBackColor = true;
			this.cmdPokazDokDostawy.Visible = false;
			this.cmdPokazDokDostawy.Click += new System.EventHandler(this.CmdPokazDokDostawyClick);
			// 
			// txtStawkaVAT
			// 
			this.txtStawkaVAT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtStawkaVAT.Location = new System.Drawing.Point(125, 24);
			this.txtStawkaVAT.Name = "txtStawkaVAT";
			this.txtStawkaVAT.ReadOnly = true;
			this.txtStawkaVAT.Size = new System.Drawing.Size(231, 20);
			this.txtStawkaVAT.TabIndex = 136;
			this.txtStawkaVAT.TabStop = false;
			// 
			// txtPKWIU
			// 
			this.txtPKWIU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtPKWIU.Location = new System.Drawing.Point(125, 48);
			this.txtPKWIU.Name = "txtPKWIU";
			this.txtPKWIU.ReadOnly = true;
			this.txtPKWIU.Size = new System.Drawing.Size(231, 20);
			this.txtPKWIU.TabIndex = 135;
			this.txtPKWIU.TabStop = false;
			// 
			// txtSWW
			// 
			this.txtSWW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtSWW.Location = new System.Drawing.Point(125, 72);
			this.txtSWW.Name = "txtSWW";
			this.txtSWW.ReadOnly = true;
			this.txtSWW.Size = new System.Drawing.Size(231, 20);
			this.txtSWW.TabIndex = 134;
			this.txtSWW.TabStop = false;
			// 
			// txtDokumentDostawy
			// 
			this.txtDokumentDostawy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtDokumentDostawy.Location = new System.Drawing.Point(125, 96);
			this.txtDokumentDostawy.Name = "txtDokumentDostawy";
			this.txtDokumentDostawy.ReadOnly = true;
			this.txtDokumentDostawy.Size = new System.Drawing.Size(231, 20);
			this.txtDokumentDostawy.TabIndex = 132;
			this.txtDokumentDostawy.TabStop = false;
			// 
			// txtDostawca
			// 
			this.txtDostawca.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtDostawca.Location = new System.Drawing.Point(125, 120);
			this.txtDostawca.Name = "txtDostawca";
			this.txtDostawca.ReadOnly = true;
			this.txtDostawca.Size = new System.Drawing.Size(231, 20);
			this.txtDostawca.TabIndex = 131;
			this.txtDostawca.TabStop = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(20, 123);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 13);
			this.label10.TabIndex = 130;
			this.label10.Text = "Dostawca:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(20, 99);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(101, 13);
			this.label9.TabIndex = 129;
			this.label9.Text = "Dokument dostawy:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(20, 75);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(39, 13);
			this.label6.TabIndex = 127;
			this.label6.Text = "SWW:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(45, 13);
			this.label5.TabIndex = 126;
			this.label5.Text = "PKWiU:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 27);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 13);
			this.label4.TabIndex = 125;
			this.label4.Text = "Stawka VAT:";
			// 
			// lSeparator
			// 
			this.lSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lSeparator.Location = new System.Drawing.Point(518, 144);
			this.lSeparator.Name = "lSeparator";
			this.lSeparator.Size = new System.Drawing.Size(243, 3);
			this.lSeparator.TabIndex = 124;
			// 
			// txtCKZyskView
			// 
			this.txtCKZyskView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCKZyskView.Location = new System.Drawing.Point(675, 120);
			this.txtCKZyskView.Name = "txtCKZyskView";
			this.txtCKZyskView.ReadOnly = true;
			this.txtCKZyskView.Size = new System.Drawing.Size(85, 20);
			this.txtCKZyskView.TabIndex = 123;
			this.txtCKZyskView.TabStop = false;
			this.txtCKZyskView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCKBruttoView
			// 
			this.txtCKBruttoView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCKBruttoView.Location = new System.Drawing.Point(675, 96);
			this.txtCKBruttoView.Name = "txtCKBruttoView";
			this.txtCKBruttoView.ReadOnly = true;
			this.txtCKBruttoView.Size = new System.Drawing.Size(85, 20);
			this.txtCKBruttoView.TabIndex = 122;
			this.txtCKBruttoView.TabStop = false;
			this.txtCKBruttoView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cmdCKZmien
			// 
			this.cmdCKZmien.Enabled = false;
			this.cmdCKZmien.Location = new System.Drawing.Point(675, 270);
			this.cmdCKZmien.Name = "cmdCKZmien";
			this.cmdCKZmien.Size = new System.Drawing.Size(85, 23);
			this.cmdCKZmien.TabIndex = 7;
			this.cmdCKZmien.Text = "Zmień cenę kartotekową";
			this.cmdCKZmien.UseVisualStyleBackColor = true;
			this.cmdCKZmien.Click += new System.EventHandler(this.CmdCKZmienClick);
			// 
			// txtCKVATView
			// 
			this.txtCKVATView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCKVATView.Location = new System.Drawing.Point(675, 72);
			this.txtCKVATView.Name = "txtCKVATView";
			this.txtCKVATView.ReadOnly = true;
			this.txtCKVATView.Size = new System.Drawing.Size(85, 20);
			this.txtCKVATView.TabIndex = 121;
			this.txtCKVATView.TabStop = false;
			this.txtCKVATView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCKZyskEdit
			// 
			this.txtCKZyskEdit.Location = new System.Drawing.Point(675, 246);
			this.txtCKZyskEdit.Name = "txtCKZyskEdit";
			this.txtCKZyskEdit.ReadOnly = true;
			this.txtCKZyskEdit.Size = new System.Drawing.Size(85, 20);
			this.txtCKZyskEdit.TabIndex = 5;
			this.txtCKZyskEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCKZyskEdit.Enter += new System.EventHandler(this.TxtEnter);
			this.txtCKZyskEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKeyDown);
			this.txtCKZyskEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			this.txtCKZyskEdit.Leave += new System.EventHandler(this.TxtLeave);
			// 
			// txtCKNettoView
			// 
			this.txtCKNettoView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCKNettoView.Location = new System.Drawing.Point(675, 48);
			this.txtCKNettoView.Name = "txtCKNettoView";
			this.txtCKNettoView.ReadOnly = true;
			this.txtCKNettoView.Size = new System.Drawing.Size(85, 20);
			this.txtCKNettoView.TabIndex = 120;
			this.txtCKNettoView.TabStop = false;
			this.txtCKNettoView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCKBruttoEdit
			// 
			this.txtCKBruttoEdit.Location = new System.Drawing.Point(675, 222);
			this.txtCKBruttoEdit.Name = "txtCKBruttoEdit";
			this.txtCKBruttoEdit.ReadOnly = true;
			this.txtCKBruttoEdit.Size = new System.Drawing.Size(85, 20);
			this.txtCKBruttoEdit.TabIndex = 4;
			this.txtCKBruttoEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCKBruttoEdit.Enter += new System.EventHandler(this.TxtEnter);
			this.txtCKBruttoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKeyDown);
			this.txtCKBruttoEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			this.txtCKBruttoEdit.Leave += new System.EventHandler(this.TxtLeave);
			// 
			// txtCKMarzaView
			// 
			this.txtCKMarzaView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCKMarzaView.Location = new System.Drawing.Point(675, 24);
			this.txtCKMarzaView.Name = "txtCKMarzaView";
			this.txtCKMarzaView.ReadOnly = true;
			this.txtCKMarzaView.Size = new System.Drawing.Size(85, 20);
			this.txtCKMarzaView.TabIndex = 119;
			this.txtCKMarzaView.TabStop = false;
			this.txtCKMarzaView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCKVATEdit
			// 
			this.txtCKVATEdit.Location = new System.Drawing.Point(675, 198);
			this.txtCKVATEdit.Name = "txtCKVATEdit";
			this.txtCKVATEdit.ReadOnly = true;
			this.txtCKVATEdit.Size = new System.Drawing.Size(85, 20);
			this.txtCKVATEdit.TabIndex = 3;
			this.txtCKVATEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCKVATEdit.Enter += new System.EventHandler(this.TxtEnter);
			this.txtCKVATEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKeyDown);
			this.txtCKVATEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			this.txtCKVATEdit.Leave += new System.EventHandler(this.TxtLeave);
			// 
			// lZyskView
			// 
			this.lZyskView.AutoSize = true;
			this.lZyskView.Location = new System.Drawing.Point(516, 123);
			this.lZyskView.Name = "lZyskView";
			this.lZyskView.Size = new System.Drawing.Size(33, 13);
			this.lZyskView.TabIndex = 103;
			this.lZyskView.Text = "Zysk:";
			// 
			// txtCKNettoEdit
			// 
			this.txtCKNettoEdit.Location = new System.Drawing.Point(675, 174);
			this.txtCKNettoEdit.Name = "txtCKNettoEdit";
			this.txtCKNettoEdit.ReadOnly = true;
			this.txtCKNettoEdit.Size = new System.Drawing.Size(85, 20);
			this.txtCKNettoEdit.TabIndex = 2;
			this.txtCKNettoEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCKNettoEdit.Enter += new System.EventHandler(this.TxtEnter);
			this.txtCKNettoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKeyDown);
			this.txtCKNettoEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			this.txtCKNettoEdit.Leave += new System.EventHandler(this.TxtLeave);
			// 
			// lBruttoView
			// 
			this.lBruttoView.AutoSize = true;
			this.lBruttoView.Location = new System.Drawing.Point(516, 99);
			this.lBruttoView.Name = "lBruttoView";
			this.lBruttoView.Size = new System.Drawing.Size(38, 13);
			this.lBruttoView.TabIndex = 102;
			this.lBruttoView.Text = "Brutto:";
			// 
			// txtCKMarzaEdit
			// 
			this.txtCKMarzaEdit.Location = new System.Drawing.Point(675, 150);
			this.txtCKMarzaEdit.Name = "txtCKMarzaEdit";
			this.txtCKMarzaEdit.ReadOnly = true;
			this.txtCKMarzaEdit.Size = new System.Drawing.Size(85, 20);
			this.txtCKMarzaEdit.TabIndex = 1;
			this.txtCKMarzaEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCKMarzaEdit.Enter += new System.EventHandler(this.TxtEnter);
			this.txtCKMarzaEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKeyDown);
			this.txtCKMarzaEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			this.txtCKMarzaEdit.Leave += new System.EventHandler(this.TxtLeave);
			// 
			// lVATView
			// 
			this.lVATView.AutoSize = true;
			this.lVATView.Location = new System.Drawing.Point(516, 75);
			this.lVATView.Name = "lVATView";
			this.lVATView.Size = new System.Drawing.Size(31, 13);
			this.lVATView.TabIndex = 101;
			this.lVATView.Text = "VAT:";
			// 
			// lZyskEdit
			// 
			this.lZyskEdit.AutoSize = true;
			this.lZyskEdit.Location = new System.Drawing.Point(516, 249);
			this.lZyskEdit.Name = "lZyskEdit";
			this.lZyskEdit.Size = new System.Drawing.Size(33, 13);
			this.lZyskEdit.TabIndex = 9;
			this.lZyskEdit.Text = "Zysk:";
			// 
			// lNettoView
			// 
			this.lNettoView.AutoSize = true;
			this.lNettoView.Location = new System.Drawing.Point(516, 51);
			this.lNettoView.Name = "lNettoView";
			this.lNettoView.Size = new System.Drawing.Size(36, 13);
			this.lNettoView.TabIndex = 100;
			this.lNettoView.Text = "Netto:";
			// 
			// lBruttoEdit
			// 
			this.lBruttoEdit.AutoSize = true;
			this.lBruttoEdit.Location = new System.Drawing.Point(516, 225);
			this.lBruttoEdit.Name = "lBruttoEdit";
			this.lBruttoEdit.Size = new System.Drawing.Size(38, 13);
			this.lBruttoEdit.TabIndex = 8;
			this.lBruttoEdit.Text = "Brutto:";
			// 
			// lMarzaView
			// 
			this.lMarzaView.AutoSize = true;
			this.lMarzaView.Location = new System.Drawing.Point(516, 27);
			this.lMarzaView.Name = "lMarzaView";
			this.lMarzaView.Size = new System.Drawing.Size(56, 13);
			this.lMarzaView.TabIndex = 99;
			this.lMarzaView.Text = "Marża [%]:";
			// 
			// lVATEdit
			// 
			this.lVATEdit.AutoSize = true;
			this.lVATEdit.Location = new System.Drawing.Point(516, 201);
			this.lVATEdit.Name = "lVATEdit";
			this.lVATEdit.Size = new System.Drawing.Size(31, 13);
			this.lVATEdit.TabIndex = 7;
			this.lVATEdit.Text = "VAT:";
			// 
			// txtCDBruttoView
			// 
			this.txtCDBruttoView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCDBruttoView.Location = new System.Drawing.Point(581, 96);
			this.txtCDBruttoView.Name = "txtCDBruttoView";
			this.txtCDBruttoView.ReadOnly = true;
			this.txtCDBruttoView.Size = new System.Drawing.Size(85, 20);
			this.txtCDBruttoView.TabIndex = 97;
			this.txtCDBruttoView.TabStop = false;
			this.txtCDBruttoView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lNettoEdit
			// 
			this.lNettoEdit.AutoSize = true;
			this.lNettoEdit.Location = new System.Drawing.Point(516, 177);
			this.lNettoEdit.Name = "lNettoEdit";
			this.lNettoEdit.Size = new System.Drawing.Size(36, 13);
			this.lNettoEdit.TabIndex = 6;
			this.lNettoEdit.Text = "Netto:";
			// 
			// txtCDVATView
			// 
			this.txtCDVATView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCDVATView.Location = new System.Drawing.Point(581, 72);
			this.txtCDVATView.Name = "txtCDVATView";
			this.txtCDVATView.ReadOnly = true;
			this.txtCDVATView.Size = new System.Drawing.Size(85, 20);
			this.txtCDVATView.TabIndex = 96;
			this.txtCDVATView.TabStop = false;
			this.txtCDVATView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lMarzaEdit
			// 
			this.lMarzaEdit.AutoSize = true;
			this.lMarzaEdit.Location = new System.Drawing.Point(516, 153);
			this.lMarzaEdit.Name = "lMarzaEdit";
			this.lMarzaEdit.Size = new System.Drawing.Size(56, 13);
			this.lMarzaEdit.TabIndex = 5;
			this.lMarzaEdit.Text = "Marża [%]:";
			// 
			// txtCDNettoView
			// 
			this.txtCDNettoView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCDNettoView.Location = new System.Drawing.Point(581, 48);
			this.txtCDNettoView.Name = "txtCDNettoView";
			this.txtCDNettoView.ReadOnly = true;
			this.txtCDNettoView.Size = new System.Drawing.Size(85, 20);
			this.txtCDNettoView.TabIndex = 95;
			this.txtCDNettoView.TabStop = false;
			this.txtCDNettoView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// mySaveFileDialog
			// 
			this.mySaveFileDialog.DefaultExt = "xlsx";
			this.mySaveFileDialog.Filter = "Excel files|*.xlsx";
			this.mySaveFileDialog.Title = "Wskaż lokalizację pliku do eksportu";
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1398, 588);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.myPanel);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(850, 500);
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Kalkulacje cen dla Subiekta GT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
			this.Load += new System.EventHandler(this.FrmMainLoad);
			this.ResizeEnd += new System.EventHandler(this.FrmMainResizeEnd);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMainKeyDown);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panelWait.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
			this.myPanel.ResumeLayout(false);
			this.myPanel.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

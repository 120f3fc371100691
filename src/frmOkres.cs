/*
 * Date-range dialog. In month mode only the From picker shows, as month-year, and the range is
 * that whole month. Otherwise the two pickers give the range with the time of day dropped.
 * GetDateFrom and GetDateTo read the pickers each time they are called.
 */
using System;
using System.Windows.Forms;

namespace KalkulacjeCen
{
	/// <summary>
	/// Wybór okresu dostaw: jednego miesiąca (od pierwszego do ostatniego dnia) albo dowolnego
	/// zakresu dat od ... do ...; startuje z podanymi datami.
	/// </summary>
	public class frmOkres : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lOd;
		private System.Windows.Forms.Label lDo;
		public System.Windows.Forms.DateTimePicker dtpOd;
		public System.Windows.Forms.DateTimePicker dtpDo;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private bool m_bMiesiac;

		public frmOkres(bool A_bMiesiac, DateTime A_dtOd, DateTime A_dtDo)
		{
			InitializeComponent();
			m_bMiesiac = A_bMiesiac;
			dtpOd.Value = A_dtOd;
			dtpDo.Value = A_dtDo;
			if (m_bMiesiac)
			{
				this.Text = "Dowolny miesiąc";
				lOd.Text = "Miesiąc:";
				dtpOd.CustomFormat = "MM-yyyy";
				lDo.Visible = dtpDo.Visible = false;
			}
		}

		public DateTime GetDateFrom()
		{
			if (m_bMiesiac)
				return new DateTime(dtpOd.Value.Year, dtpOd.Value.Month, 1);
			return dtpOd.Value.Date;
		}

		public DateTime GetDateTo()
		{
			if (m_bMiesiac)
				return GetDateFrom().AddMonths(1).AddDays(-1);
			return dtpDo.Value.Date;
		}

		void CmdOKClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		void CmdCancelClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			this.lOd = new System.Windows.Forms.Label();
			this.lDo = new System.Windows.Forms.Label();
			this.dtpOd = new System.Windows.Forms.DateTimePicker();
			this.dtpDo = new System.Windows.Forms.DateTimePicker();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lOd
			// 
			this.lOd.AutoSize = true;
			this.lOd.Location = new System.Drawing.Point(12, 18);
			this.lOd.Text = "Od:";
			// 
			// lDo
			// 
			this.lDo.AutoSize = true;
			this.lDo.Location = new System.Drawing.Point(12, 48);
			this.lDo.Text = "Do:";
			// 
			// dtpOd
			// 
			this.dtpOd.CustomFormat = "dd-MM-yyyy";
			this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpOd.Location = new System.Drawing.Point(80, 14);
			this.dtpOd.Size = new System.Drawing.Size(130, 20);
			// 
			// dtpDo
			// 
			this.dtpDo.CustomFormat = "dd-MM-yyyy";
			this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDo.Location = new System.Drawing.Point(80, 44);
			this.dtpDo.Size = new System.Drawing.Size(130, 20);
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(54, 80);
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(135, 80);
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.Text = "&Anuluj";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.CmdCancelClick);
			// 
			// frmOkres
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(224, 115);
			this.Controls.Add(this.lOd);
			this.Controls.Add(this.dtpOd);
			this.Controls.Add(this.lDo);
			this.Controls.Add(this.dtpDo);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOkres";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dowolny okres";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

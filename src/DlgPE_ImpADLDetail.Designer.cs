namespace DradaRel
{
    partial class DlgPE_ImpADLDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPE_ImpADLDetail));
            this.panel2 = new System.Windows.Forms.Panel();
            this.ndgvPEDetail = new Nevron.UI.WinForm.Controls.NDataGridView();
            this.pnTop = new System.Windows.Forms.Panel();
            this.nbtChangeExcel = new Nevron.UI.WinForm.Controls.NButton();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndgvPEDetail)).BeginInit();
            this.pnTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.ndgvPEDetail);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 58);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1080, 358);
            this.panel2.TabIndex = 5;
            // 
            // ndgvPEDetail
            // 
            this.ndgvPEDetail.AllowUserToAddRows = false;
            this.ndgvPEDetail.AllowUserToDeleteRows = false;
            this.ndgvPEDetail.AllowUserToResizeColumns = false;
            this.ndgvPEDetail.AllowUserToResizeRows = false;
            this.ndgvPEDetail.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.ndgvPEDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ndgvPEDetail.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.ndgvPEDetail.Location = new System.Drawing.Point(20, 18);
            this.ndgvPEDetail.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.ndgvPEDetail.Name = "ndgvPEDetail";
            this.ndgvPEDetail.ReadOnly = true;
            this.ndgvPEDetail.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.ndgvPEDetail.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.ndgvPEDetail.RowTemplate.Height = 27;
            this.ndgvPEDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ndgvPEDetail.Size = new System.Drawing.Size(1038, 328);
            this.ndgvPEDetail.TabIndex = 0;
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.nbtChangeExcel);
            this.pnTop.Controls.Add(this.lbTitle);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1080, 58);
            this.pnTop.TabIndex = 4;
            // 
            // nbtChangeExcel
            // 
            this.nbtChangeExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbtChangeExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nbtChangeExcel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.nbtChangeExcel.Location = new System.Drawing.Point(953, 31);
            this.nbtChangeExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nbtChangeExcel.Name = "nbtChangeExcel";
            this.nbtChangeExcel.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Third;
            this.nbtChangeExcel.RoundedCornersType = Nevron.UI.WinForm.Controls.ButtonRoundedCornersType.All;
            this.nbtChangeExcel.Size = new System.Drawing.Size(100, 20);
            this.nbtChangeExcel.TabIndex = 14;
            this.nbtChangeExcel.Text = "Excel 저장";
            this.nbtChangeExcel.UseVisualStyleBackColor = false;
            this.nbtChangeExcel.Click += new System.EventHandler(this.nbtChangeExcel_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.lbTitle.Size = new System.Drawing.Size(1080, 58);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "label1";
            // 
            // DlgPE_ImpADLDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1080, 416);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgPE_ImpADLDetail";
            this.Text = "ADL개선환자분율 분자제외 상세";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.DlgPE_ImpADLDetail_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ndgvPEDetail)).EndInit();
            this.pnTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private Nevron.UI.WinForm.Controls.NDataGridView ndgvPEDetail;
        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.Label lbTitle;
        private Nevron.UI.WinForm.Controls.NButton nbtChangeExcel;
    }
}

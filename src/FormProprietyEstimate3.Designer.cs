namespace DradaRel
{
    partial class FormProprietyEstimate3
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProprietyEstimate3));
            this.pnClient = new System.Windows.Forms.Panel();
            this.panel2 = new DradaRel.CustomPanel();
            this.nrtbInformation = new Nevron.UI.WinForm.Controls.NRichTextBox();
            this.ndgvData = new Nevron.UI.WinForm.Controls.NDataGridView();
            this.Column1 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column2 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column3 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column4 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column5 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column6 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column7 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column8 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column9 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.Column10 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.pnTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbInformation4 = new System.Windows.Forms.Label();
            this.lbInformation3 = new System.Windows.Forms.Label();
            this.nLineControl1 = new Nevron.UI.WinForm.Controls.NLineControl();
            this.lbInformation2 = new System.Windows.Forms.Label();
            this.nbtChangeExcel = new Nevron.UI.WinForm.Controls.NButton();
            this.nComboBox1 = new Nevron.UI.WinForm.Controls.NComboBox();
            this.pnPeriod = new System.Windows.Forms.Panel();
            this.lbPeriod = new System.Windows.Forms.Label();
            this.nbtClose = new Nevron.UI.WinForm.Controls.NButton();
            this.lbInformation = new System.Windows.Forms.Label();
            this.lbFormName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nbtOutputReport = new Nevron.UI.WinForm.Controls.NButton();
            this.printForm1 = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewTextBoxColumnEx1 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx2 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx3 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx4 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx5 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx6 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx7 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx8 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx9 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx10 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx11 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx12 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx13 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx14 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx15 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx16 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx17 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx18 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx19 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx20 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx21 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx22 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx23 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx24 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx25 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx26 = new DradaRel.DataGridViewTextBoxColumnEx();
            this.pnClient.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndgvData)).BeginInit();
            this.pnTop.SuspendLayout();
            this.pnPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnClient
            // 
            this.pnClient.BackColor = System.Drawing.Color.White;
            this.pnClient.Controls.Add(this.panel2);
            this.pnClient.Controls.Add(this.pnTop);
            this.pnClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnClient.Location = new System.Drawing.Point(0, 0);
            this.pnClient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnClient.Name = "pnClient";
            this.pnClient.Size = new System.Drawing.Size(1034, 896);
            this.pnClient.TabIndex = 3;
            this.pnClient.SizeChanged += new System.EventHandler(this.pnClient_SizeChanged);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.nrtbInformation);
            this.panel2.Controls.Add(this.ndgvData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 260);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.MinimumSize = new System.Drawing.Size(896, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1034, 636);
            this.panel2.TabIndex = 3;
            // 
            // nrtbInformation
            // 
            this.nrtbInformation.Location = new System.Drawing.Point(8, 592);
            this.nrtbInformation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.nrtbInformation.Name = "nrtbInformation";
            this.nrtbInformation.ReadOnly = true;
            this.nrtbInformation.Size = new System.Drawing.Size(888, 73);
            this.nrtbInformation.TabIndex = 28;
            this.nrtbInformation.Text = "nRichTextBox1";
            this.nrtbInformation.Visible = false;
            // 
            // ndgvData
            // 
            this.ndgvData.AllowUserToAddRows = false;
            this.ndgvData.AllowUserToDeleteRows = false;
            this.ndgvData.AllowUserToResizeColumns = false;
            this.ndgvData.AllowUserToResizeRows = false;
            this.ndgvData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ndgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ndgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ndgvData.ColumnHeadersVisible = false;
            this.ndgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ndgvData.DefaultCellStyle = dataGridViewCellStyle5;
            this.ndgvData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.ndgvData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.ndgvData.Location = new System.Drawing.Point(25, 23);
            this.ndgvData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ndgvData.Name = "ndgvData";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ndgvData.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ndgvData.RowHeadersVisible = false;
            this.ndgvData.RowTemplate.Height = 27;
            this.ndgvData.Size = new System.Drawing.Size(975, 564);
            this.ndgvData.TabIndex = 5;
            this.ndgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ndgvData_CellClick);
            this.ndgvData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ndgvData_CellMouseClick);
            this.ndgvData.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ndgvData_CellMouseMove);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column1.Width = 300;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column2.Width = 58;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 55;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column4.Width = 55;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 48;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 240;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 58;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 55;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column9.Width = 55;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Column10";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 48;
            // 
            // pnTop
            // 
            this.pnTop.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnTop.Controls.Add(this.label1);
            this.pnTop.Controls.Add(this.lbInformation4);
            this.pnTop.Controls.Add(this.lbInformation3);
            this.pnTop.Controls.Add(this.nLineControl1);
            this.pnTop.Controls.Add(this.lbInformation2);
            this.pnTop.Controls.Add(this.nbtChangeExcel);
            this.pnTop.Controls.Add(this.nComboBox1);
            this.pnTop.Controls.Add(this.pnPeriod);
            this.pnTop.Controls.Add(this.nbtClose);
            this.pnTop.Controls.Add(this.lbInformation);
            this.pnTop.Controls.Add(this.lbFormName);
            this.pnTop.Controls.Add(this.label2);
            this.pnTop.Controls.Add(this.nbtOutputReport);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1034, 260);
            this.pnTop.TabIndex = 2;
            // 
            // lbInformation4
            // 
            this.lbInformation4.AutoSize = true;
            this.lbInformation4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbInformation4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbInformation4.Location = new System.Drawing.Point(13, 182);
            this.lbInformation4.Name = "lbInformation4";
            this.lbInformation4.Size = new System.Drawing.Size(557, 12);
            this.lbInformation4.TabIndex = 39;
            this.lbInformation4.Text = "* 가중점수는 표준점수를 가중치에 따라 변환한 점수이며 표준점수가 5점일때 가중치 점수와 같습니다.";
            // 
            // lbInformation3
            // 
            this.lbInformation3.AutoSize = true;
            this.lbInformation3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbInformation3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbInformation3.Location = new System.Drawing.Point(12, 159);
            this.lbInformation3.Name = "lbInformation3";
            this.lbInformation3.Size = new System.Drawing.Size(517, 12);
            this.lbInformation3.TabIndex = 37;
            this.lbInformation3.Text = "* 가중치는 전체지표의 총합을 100점 만점으로 했을때 각각의 항목에 부여되는 최대점수입니다.";
            // 
            // nLineControl1
            // 
            this.nLineControl1.Font = new System.Drawing.Font("굴림", 9F);
            this.nLineControl1.Location = new System.Drawing.Point(25, 200);
            this.nLineControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nLineControl1.Name = "nLineControl1";
            this.nLineControl1.Size = new System.Drawing.Size(986, 2);
            this.nLineControl1.Text = "nLineControl1";
            // 
            // lbInformation2
            // 
            this.lbInformation2.AutoSize = true;
            this.lbInformation2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbInformation2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbInformation2.Location = new System.Drawing.Point(12, 136);
            this.lbInformation2.Name = "lbInformation2";
            this.lbInformation2.Size = new System.Drawing.Size(373, 12);
            this.lbInformation2.TabIndex = 35;
            this.lbInformation2.Text = "* 표준점수는 지표값의 구간에 따른 점수이며 최대점수는 5점입니다.";
            // 
            // nbtChangeExcel
            // 
            this.nbtChangeExcel.ButtonRoundedEdgeValue = 10F;
            this.nbtChangeExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nbtChangeExcel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.nbtChangeExcel.Location = new System.Drawing.Point(882, 113);
            this.nbtChangeExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nbtChangeExcel.Name = "nbtChangeExcel";
            this.nbtChangeExcel.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Cyan;
            this.nbtChangeExcel.RoundedCornersType = Nevron.UI.WinForm.Controls.ButtonRoundedCornersType.TopLeft;
            this.nbtChangeExcel.Size = new System.Drawing.Size(100, 20);
            this.nbtChangeExcel.TabIndex = 33;
            this.nbtChangeExcel.Text = "Excel 저장";
            this.nbtChangeExcel.UseVisualStyleBackColor = false;
            this.nbtChangeExcel.Click += new System.EventHandler(this.nbtChangeExcel_Click);
            // 
            // nComboBox1
            // 
            this.nComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nComboBox1.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.nComboBox1.Location = new System.Drawing.Point(900, 82);
            this.nComboBox1.Name = "nComboBox1";
            this.nComboBox1.Size = new System.Drawing.Size(100, 22);
            this.nComboBox1.TabIndex = 29;
            this.nComboBox1.Text = "nComboBox1";
            this.nComboBox1.SelectedIndexChanged += new System.EventHandler(this.nComboBox1_SelectedIndexChanged);
            // 
            // pnPeriod
            // 
            this.pnPeriod.Controls.Add(this.lbPeriod);
            this.pnPeriod.Location = new System.Drawing.Point(12, 224);
            this.pnPeriod.Name = "pnPeriod";
            this.pnPeriod.Size = new System.Drawing.Size(1000, 24);
            this.pnPeriod.TabIndex = 28;
            // 
            // lbPeriod
            // 
            this.lbPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPeriod.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbPeriod.Location = new System.Drawing.Point(0, 0);
            this.lbPeriod.Name = "lbPeriod";
            this.lbPeriod.Size = new System.Drawing.Size(1000, 24);
            this.lbPeriod.TabIndex = 0;
            this.lbPeriod.Text = "기간";
            this.lbPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nbtClose
            // 
            this.nbtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbtClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nbtClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.nbtClose.Location = new System.Drawing.Point(871, 3);
            this.nbtClose.Name = "nbtClose";
            this.nbtClose.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Blue;
            this.nbtClose.RoundedCornersType = Nevron.UI.WinForm.Controls.ButtonRoundedCornersType.TopLeft;
            this.nbtClose.Size = new System.Drawing.Size(160, 20);
            this.nbtClose.TabIndex = 5;
            this.nbtClose.Text = "닫기";
            this.nbtClose.UseVisualStyleBackColor = false;
            this.nbtClose.Visible = false;
            // 
            // lbInformation
            // 
            this.lbInformation.AutoSize = true;
            this.lbInformation.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbInformation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbInformation.Location = new System.Drawing.Point(12, 94);
            this.lbInformation.Name = "lbInformation";
            this.lbInformation.Size = new System.Drawing.Size(675, 12);
            this.lbInformation.TabIndex = 27;
            this.lbInformation.Text = "* 빨간색 항목 부분을 클릭하시면 표준점수구간이 나오며 현재 지표들의 세부 내용이 달라져 장기입원환자분율 외의 지표는 .\r\n";
            // 
            // lbFormName
            // 
            this.lbFormName.BackColor = System.Drawing.Color.Transparent;
            this.lbFormName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFormName.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbFormName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(178)))), ((int)(((byte)(197)))));
            this.lbFormName.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lbFormName.Location = new System.Drawing.Point(0, 0);
            this.lbFormName.Name = "lbFormName";
            this.lbFormName.Size = new System.Drawing.Size(1034, 56);
            this.lbFormName.TabIndex = 0;
            this.lbFormName.Text = "예 상 점 수   보 기";
            this.lbFormName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(811, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "기간선택 :";
            // 
            // nbtOutputReport
            // 
            this.nbtOutputReport.ButtonRoundedEdgeValue = 10F;
            this.nbtOutputReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nbtOutputReport.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.nbtOutputReport.Location = new System.Drawing.Point(772, 113);
            this.nbtOutputReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nbtOutputReport.Name = "nbtOutputReport";
            this.nbtOutputReport.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Cyan;
            this.nbtOutputReport.RoundedCornersType = Nevron.UI.WinForm.Controls.ButtonRoundedCornersType.TopLeft;
            this.nbtOutputReport.Size = new System.Drawing.Size(100, 20);
            this.nbtOutputReport.TabIndex = 18;
            this.nbtOutputReport.Text = "Report 출력";
            this.nbtOutputReport.UseVisualStyleBackColor = false;
            this.nbtOutputReport.Visible = false;
            this.nbtOutputReport.Click += new System.EventHandler(this.nbtOutputReport_Click);
            // 
            // printForm1
            // 
            this.printForm1.DocumentName = "document";
            this.printForm1.Form = this;
            this.printForm1.PrintAction = System.Drawing.Printing.PrintAction.PrintToPrinter;
            this.printForm1.PrinterSettings = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("printForm1.PrinterSettings")));
            this.printForm1.PrintFileName = null;
            // 
            // dataGridViewTextBoxColumnEx1
            // 
            this.dataGridViewTextBoxColumnEx1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumnEx1.Name = "dataGridViewTextBoxColumnEx1";
            this.dataGridViewTextBoxColumnEx1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumnEx1.Width = 120;
            // 
            // dataGridViewTextBoxColumnEx2
            // 
            this.dataGridViewTextBoxColumnEx2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumnEx2.Name = "dataGridViewTextBoxColumnEx2";
            this.dataGridViewTextBoxColumnEx2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumnEx2.Width = 130;
            // 
            // dataGridViewTextBoxColumnEx3
            // 
            this.dataGridViewTextBoxColumnEx3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx3.HeaderText = "Column3";
            this.dataGridViewTextBoxColumnEx3.Name = "dataGridViewTextBoxColumnEx3";
            this.dataGridViewTextBoxColumnEx3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx4
            // 
            this.dataGridViewTextBoxColumnEx4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx4.HeaderText = "Column4";
            this.dataGridViewTextBoxColumnEx4.Name = "dataGridViewTextBoxColumnEx4";
            this.dataGridViewTextBoxColumnEx4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx5
            // 
            this.dataGridViewTextBoxColumnEx5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx5.HeaderText = "Column5";
            this.dataGridViewTextBoxColumnEx5.Name = "dataGridViewTextBoxColumnEx5";
            this.dataGridViewTextBoxColumnEx5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx6
            // 
            this.dataGridViewTextBoxColumnEx6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx6.HeaderText = "Column6";
            this.dataGridViewTextBoxColumnEx6.Name = "dataGridViewTextBoxColumnEx6";
            this.dataGridViewTextBoxColumnEx6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx7
            // 
            this.dataGridViewTextBoxColumnEx7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx7.HeaderText = "Column7";
            this.dataGridViewTextBoxColumnEx7.Name = "dataGridViewTextBoxColumnEx7";
            this.dataGridViewTextBoxColumnEx7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx8
            // 
            this.dataGridViewTextBoxColumnEx8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx8.HeaderText = "Column8";
            this.dataGridViewTextBoxColumnEx8.Name = "dataGridViewTextBoxColumnEx8";
            this.dataGridViewTextBoxColumnEx8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx9
            // 
            this.dataGridViewTextBoxColumnEx9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx9.HeaderText = "Column9";
            this.dataGridViewTextBoxColumnEx9.Name = "dataGridViewTextBoxColumnEx9";
            this.dataGridViewTextBoxColumnEx9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx10
            // 
            this.dataGridViewTextBoxColumnEx10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx10.HeaderText = "Column10";
            this.dataGridViewTextBoxColumnEx10.Name = "dataGridViewTextBoxColumnEx10";
            this.dataGridViewTextBoxColumnEx10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx11
            // 
            this.dataGridViewTextBoxColumnEx11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx11.HeaderText = "Column11";
            this.dataGridViewTextBoxColumnEx11.Name = "dataGridViewTextBoxColumnEx11";
            this.dataGridViewTextBoxColumnEx11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx12
            // 
            this.dataGridViewTextBoxColumnEx12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx12.HeaderText = "Column12";
            this.dataGridViewTextBoxColumnEx12.Name = "dataGridViewTextBoxColumnEx12";
            this.dataGridViewTextBoxColumnEx12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx13
            // 
            this.dataGridViewTextBoxColumnEx13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx13.HeaderText = "Column13";
            this.dataGridViewTextBoxColumnEx13.Name = "dataGridViewTextBoxColumnEx13";
            this.dataGridViewTextBoxColumnEx13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx14
            // 
            this.dataGridViewTextBoxColumnEx14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx14.HeaderText = "Column14";
            this.dataGridViewTextBoxColumnEx14.Name = "dataGridViewTextBoxColumnEx14";
            this.dataGridViewTextBoxColumnEx14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx15
            // 
            this.dataGridViewTextBoxColumnEx15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx15.HeaderText = "Column15";
            this.dataGridViewTextBoxColumnEx15.Name = "dataGridViewTextBoxColumnEx15";
            this.dataGridViewTextBoxColumnEx15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx16
            // 
            this.dataGridViewTextBoxColumnEx16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx16.HeaderText = "Column16";
            this.dataGridViewTextBoxColumnEx16.Name = "dataGridViewTextBoxColumnEx16";
            this.dataGridViewTextBoxColumnEx16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx17
            // 
            this.dataGridViewTextBoxColumnEx17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx17.HeaderText = "Column17";
            this.dataGridViewTextBoxColumnEx17.Name = "dataGridViewTextBoxColumnEx17";
            this.dataGridViewTextBoxColumnEx17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx18
            // 
            this.dataGridViewTextBoxColumnEx18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx18.HeaderText = "Column18";
            this.dataGridViewTextBoxColumnEx18.Name = "dataGridViewTextBoxColumnEx18";
            this.dataGridViewTextBoxColumnEx18.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx19
            // 
            this.dataGridViewTextBoxColumnEx19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx19.HeaderText = "Column19";
            this.dataGridViewTextBoxColumnEx19.Name = "dataGridViewTextBoxColumnEx19";
            this.dataGridViewTextBoxColumnEx19.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx20
            // 
            this.dataGridViewTextBoxColumnEx20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx20.HeaderText = "Column20";
            this.dataGridViewTextBoxColumnEx20.Name = "dataGridViewTextBoxColumnEx20";
            this.dataGridViewTextBoxColumnEx20.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx21
            // 
            this.dataGridViewTextBoxColumnEx21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx21.HeaderText = "Column21";
            this.dataGridViewTextBoxColumnEx21.Name = "dataGridViewTextBoxColumnEx21";
            this.dataGridViewTextBoxColumnEx21.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx22
            // 
            this.dataGridViewTextBoxColumnEx22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx22.HeaderText = "Column22";
            this.dataGridViewTextBoxColumnEx22.Name = "dataGridViewTextBoxColumnEx22";
            this.dataGridViewTextBoxColumnEx22.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx23
            // 
            this.dataGridViewTextBoxColumnEx23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx23.HeaderText = "Column23";
            this.dataGridViewTextBoxColumnEx23.Name = "dataGridViewTextBoxColumnEx23";
            this.dataGridViewTextBoxColumnEx23.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx24
            // 
            this.dataGridViewTextBoxColumnEx24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx24.HeaderText = "Column24";
            this.dataGridViewTextBoxColumnEx24.Name = "dataGridViewTextBoxColumnEx24";
            this.dataGridViewTextBoxColumnEx24.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx25
            // 
            this.dataGridViewTextBoxColumnEx25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx25.HeaderText = "Column25";
            this.dataGridViewTextBoxColumnEx25.Name = "dataGridViewTextBoxColumnEx25";
            this.dataGridViewTextBoxColumnEx25.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumnEx26
            // 
            this.dataGridViewTextBoxColumnEx26.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnEx26.HeaderText = "Column26";
            this.dataGridViewTextBoxColumnEx26.Name = "dataGridViewTextBoxColumnEx26";
            this.dataGridViewTextBoxColumnEx26.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumnEx26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(12, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "    점수구간을 알 수 없어 ? 로 표시하였습니다.";
            // 
            // FormProprietyEstimate3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 896);
            this.Controls.Add(this.pnClient);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormProprietyEstimate3";
            this.Text = "예상점수 보기";
            this.pnClient.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ndgvData)).EndInit();
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.pnPeriod.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Panel pnClient;
        private DradaRel.CustomPanel panel2;
        private System.Windows.Forms.Panel pnTop;
        private Nevron.UI.WinForm.Controls.NButton nbtClose;
        private System.Windows.Forms.Label lbFormName;
        private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm printForm1;
        private Nevron.UI.WinForm.Controls.NDataGridView ndgvData;
        private Nevron.UI.WinForm.Controls.NButton nbtOutputReport;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx1;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx2;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx3;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx4;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx5;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx6;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx7;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx8;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx9;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx10;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx11;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx12;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx13;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx14;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx15;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx16;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx17;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx18;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx19;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx20;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx21;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx22;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx23;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx24;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx25;
        private DradaRel.DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx26;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbInformation;
        private Nevron.UI.WinForm.Controls.NRichTextBox nrtbInformation;
        private System.Windows.Forms.Panel pnPeriod;
        private System.Windows.Forms.Label lbPeriod;
        private Nevron.UI.WinForm.Controls.NLineControl nLineControl1;
        private Nevron.UI.WinForm.Controls.NComboBox nComboBox1;
        private Nevron.UI.WinForm.Controls.NButton nbtChangeExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Label lbInformation2;
        private System.Windows.Forms.Label lbInformation3;
        private System.Windows.Forms.Label lbInformation4;
        private DradaRel.DataGridViewTextBoxColumnEx Column1;
        private DradaRel.DataGridViewTextBoxColumnEx Column2;
        private DradaRel.DataGridViewTextBoxColumnEx Column3;
        private DradaRel.DataGridViewTextBoxColumnEx Column4;
        private DradaRel.DataGridViewTextBoxColumnEx Column5;
        private DradaRel.DataGridViewTextBoxColumnEx Column6;
        private DradaRel.DataGridViewTextBoxColumnEx Column7;
        private DradaRel.DataGridViewTextBoxColumnEx Column8;
        private DradaRel.DataGridViewTextBoxColumnEx Column9;
        private DradaRel.DataGridViewTextBoxColumnEx Column10;
        private System.Windows.Forms.Label label1;

    }
}

namespace SelveVia {
    partial class paketlemeForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFisno = new System.Windows.Forms.TextBox();
            this.btnTeslimSonraki = new System.Windows.Forms.Button();
            this.btnTeslimOnceki = new System.Windows.Forms.Button();
            this.dateTeslim = new System.Windows.Forms.DateTimePicker();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.noteListesi = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnNotEkle = new System.Windows.Forms.Button();
            this.siparisDetayListesi = new System.Windows.Forms.DataGridView();
            this.notid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.note_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTarih = new System.Windows.Forms.Label();
            this.fisid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.urun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enboy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fis_durum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnYikamayaGonder = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noteListesi)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.siparisDetayListesi)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTarih);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtFisno);
            this.panel1.Controls.Add(this.btnTeslimSonraki);
            this.panel1.Controls.Add(this.btnTeslimOnceki);
            this.panel1.Controls.Add(this.dateTeslim);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1150, 48);
            this.panel1.TabIndex = 26;
            // 
            // txtFisno
            // 
            this.txtFisno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtFisno.Location = new System.Drawing.Point(714, 17);
            this.txtFisno.Name = "txtFisno";
            this.txtFisno.Size = new System.Drawing.Size(64, 26);
            this.txtFisno.TabIndex = 21;
            this.txtFisno.TextChanged += new System.EventHandler(this.txtFisno_TextChanged);
            this.txtFisno.Enter += new System.EventHandler(this.txtFisno_Enter);
            // 
            // btnTeslimSonraki
            // 
            this.btnTeslimSonraki.FlatAppearance.BorderSize = 0;
            this.btnTeslimSonraki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTeslimSonraki.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnTeslimSonraki.Image = global::SelveVia.Properties.Resources.date_next;
            this.btnTeslimSonraki.Location = new System.Drawing.Point(259, 15);
            this.btnTeslimSonraki.Name = "btnTeslimSonraki";
            this.btnTeslimSonraki.Size = new System.Drawing.Size(32, 27);
            this.btnTeslimSonraki.TabIndex = 20;
            this.btnTeslimSonraki.UseVisualStyleBackColor = true;
            this.btnTeslimSonraki.Click += new System.EventHandler(this.btnTeslimSonraki_Click);
            // 
            // btnTeslimOnceki
            // 
            this.btnTeslimOnceki.FlatAppearance.BorderSize = 0;
            this.btnTeslimOnceki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTeslimOnceki.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnTeslimOnceki.Image = global::SelveVia.Properties.Resources.date_previous;
            this.btnTeslimOnceki.Location = new System.Drawing.Point(12, 15);
            this.btnTeslimOnceki.Name = "btnTeslimOnceki";
            this.btnTeslimOnceki.Size = new System.Drawing.Size(32, 27);
            this.btnTeslimOnceki.TabIndex = 19;
            this.btnTeslimOnceki.UseVisualStyleBackColor = true;
            this.btnTeslimOnceki.Click += new System.EventHandler(this.btnTeslimOnceki_Click);
            // 
            // dateTeslim
            // 
            this.dateTeslim.CustomFormat = "dd.MM.yyyy dddd";
            this.dateTeslim.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dateTeslim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTeslim.Location = new System.Drawing.Point(50, 17);
            this.dateTeslim.Name = "dateTeslim";
            this.dateTeslim.Size = new System.Drawing.Size(203, 26);
            this.dateTeslim.TabIndex = 18;
            this.dateTeslim.Value = new System.DateTime(2014, 8, 29, 18, 21, 0, 0);
            this.dateTeslim.ValueChanged += new System.EventHandler(this.dateTeslim_ValueChanged);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPanel.Location = new System.Drawing.Point(0, 48);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(574, 470);
            this.buttonPanel.TabIndex = 27;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(574, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(18, 470);
            this.panel4.TabIndex = 29;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.noteListesi);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.siparisDetayListesi);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(592, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(458, 470);
            this.panel3.TabIndex = 30;
            // 
            // noteListesi
            // 
            this.noteListesi.AllowUserToAddRows = false;
            this.noteListesi.AllowUserToDeleteRows = false;
            this.noteListesi.AllowUserToResizeRows = false;
            this.noteListesi.ColumnHeadersHeight = 28;
            this.noteListesi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.noteListesi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.notid,
            this.note_text});
            this.noteListesi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteListesi.Location = new System.Drawing.Point(0, 369);
            this.noteListesi.MultiSelect = false;
            this.noteListesi.Name = "noteListesi";
            this.noteListesi.ReadOnly = true;
            this.noteListesi.RowHeadersVisible = false;
            this.noteListesi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.noteListesi.Size = new System.Drawing.Size(458, 101);
            this.noteListesi.TabIndex = 28;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnYikamayaGonder);
            this.panel5.Controls.Add(this.btnNotEkle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 305);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(458, 64);
            this.panel5.TabIndex = 27;
            // 
            // btnNotEkle
            // 
            this.btnNotEkle.Enabled = false;
            this.btnNotEkle.Location = new System.Drawing.Point(7, 6);
            this.btnNotEkle.Name = "btnNotEkle";
            this.btnNotEkle.Size = new System.Drawing.Size(133, 43);
            this.btnNotEkle.TabIndex = 1;
            this.btnNotEkle.Text = "Yeni Not Ekle";
            this.btnNotEkle.UseVisualStyleBackColor = true;
            this.btnNotEkle.Click += new System.EventHandler(this.showNotListGrid);
            // 
            // siparisDetayListesi
            // 
            this.siparisDetayListesi.AllowUserToAddRows = false;
            this.siparisDetayListesi.AllowUserToDeleteRows = false;
            this.siparisDetayListesi.AllowUserToResizeRows = false;
            this.siparisDetayListesi.ColumnHeadersHeight = 28;
            this.siparisDetayListesi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.siparisDetayListesi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fisid,
            this.no,
            this.urun,
            this.enboy,
            this.birim,
            this.fis_durum});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.siparisDetayListesi.DefaultCellStyle = dataGridViewCellStyle3;
            this.siparisDetayListesi.Dock = System.Windows.Forms.DockStyle.Top;
            this.siparisDetayListesi.Location = new System.Drawing.Point(0, 0);
            this.siparisDetayListesi.MultiSelect = false;
            this.siparisDetayListesi.Name = "siparisDetayListesi";
            this.siparisDetayListesi.RowHeadersVisible = false;
            this.siparisDetayListesi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.siparisDetayListesi.Size = new System.Drawing.Size(458, 305);
            this.siparisDetayListesi.TabIndex = 26;
            this.siparisDetayListesi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.siparisDetayListesi_CellClick);
            this.siparisDetayListesi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.siparisDetayListesi_CellDoubleClick);
            // 
            // notid
            // 
            this.notid.HeaderText = "NotID";
            this.notid.Name = "notid";
            this.notid.ReadOnly = true;
            // 
            // note_text
            // 
            this.note_text.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.note_text.HeaderText = "Not";
            this.note_text.Name = "note_text";
            this.note_text.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(588, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 20);
            this.label1.TabIndex = 22;
            this.label1.Text = "Fiş No İle Arama";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(785, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 23;
            this.label2.Text = "Tes. Tarihi:";
            this.label2.Visible = false;
            // 
            // lblTarih
            // 
            this.lblTarih.BackColor = System.Drawing.Color.White;
            this.lblTarih.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTarih.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarih.Location = new System.Drawing.Point(863, 17);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(187, 26);
            this.lblTarih.TabIndex = 24;
            this.lblTarih.Text = "trh";
            this.lblTarih.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTarih.Visible = false;
            // 
            // fisid
            // 
            this.fisid.HeaderText = "fisid";
            this.fisid.Name = "fisid";
            this.fisid.Visible = false;
            // 
            // no
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.no.DefaultCellStyle = dataGridViewCellStyle4;
            this.no.HeaderText = "No";
            this.no.Name = "no";
            this.no.ReadOnly = true;
            this.no.Width = 40;
            // 
            // urun
            // 
            this.urun.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.urun.HeaderText = "Ürün";
            this.urun.Name = "urun";
            this.urun.ReadOnly = true;
            // 
            // enboy
            // 
            this.enboy.HeaderText = "En x Boy";
            this.enboy.Name = "enboy";
            this.enboy.ReadOnly = true;
            this.enboy.Width = 80;
            // 
            // birim
            // 
            this.birim.HeaderText = "Birim";
            this.birim.Name = "birim";
            this.birim.ReadOnly = true;
            this.birim.Width = 60;
            // 
            // fis_durum
            // 
            this.fis_durum.HeaderText = "D";
            this.fis_durum.Name = "fis_durum";
            this.fis_durum.Visible = false;
            // 
            // btnYikamayaGonder
            // 
            this.btnYikamayaGonder.Location = new System.Drawing.Point(306, 6);
            this.btnYikamayaGonder.Name = "btnYikamayaGonder";
            this.btnYikamayaGonder.Size = new System.Drawing.Size(149, 43);
            this.btnYikamayaGonder.TabIndex = 2;
            this.btnYikamayaGonder.Text = "Seçili Ürünü Yıkamaya Gönder";
            this.btnYikamayaGonder.UseVisualStyleBackColor = true;
            this.btnYikamayaGonder.Click += new System.EventHandler(this.btnYikamayaGonder_Click);
            // 
            // paketlemeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 518);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.panel1);
            this.Name = "paketlemeForm";
            this.Text = "Paketleme Ekranı";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.paketlemeForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.noteListesi)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.siparisDetayListesi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView siparisDetayListesi;
        private System.Windows.Forms.Button btnTeslimSonraki;
        private System.Windows.Forms.Button btnTeslimOnceki;
        private System.Windows.Forms.DateTimePicker dateTeslim;
        private System.Windows.Forms.TextBox txtFisno;
        private System.Windows.Forms.DataGridView noteListesi;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnNotEkle;
        private System.Windows.Forms.DataGridViewTextBoxColumn notid;
        private System.Windows.Forms.DataGridViewTextBoxColumn note_text;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTarih;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fisid;
        private System.Windows.Forms.DataGridViewTextBoxColumn no;
        private System.Windows.Forms.DataGridViewTextBoxColumn urun;
        private System.Windows.Forms.DataGridViewTextBoxColumn enboy;
        private System.Windows.Forms.DataGridViewTextBoxColumn birim;
        private System.Windows.Forms.DataGridViewTextBoxColumn fis_durum;
        private System.Windows.Forms.Button btnYikamayaGonder;
    }
}

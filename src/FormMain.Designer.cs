namespace DE.SolroTec.WinPlexEditor
{
    partial class FormMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.lbldatabase = new System.Windows.Forms.Label();
            this.textBoxdatabase = new System.Windows.Forms.TextBox();
            this.btnSearchDatabase = new System.Windows.Forms.Button();
            this.btnSearchExcelExport = new System.Windows.Forms.Button();
            this.textBoxExcelFile = new System.Windows.Forms.TextBox();
            this.lblexcelexport = new System.Windows.Forms.Label();
            this.btnexport = new System.Windows.Forms.Button();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.lblDisclaimer = new System.Windows.Forms.Label();
            this.lblPfad = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbldatabase
            // 
            this.lbldatabase.AutoSize = true;
            this.lbldatabase.Location = new System.Drawing.Point(14, 20);
            this.lbldatabase.Name = "lbldatabase";
            this.lbldatabase.Size = new System.Drawing.Size(35, 13);
            this.lbldatabase.TabIndex = 0;
            this.lbldatabase.Text = "label1";
            // 
            // textBoxdatabase
            // 
            this.textBoxdatabase.Location = new System.Drawing.Point(191, 13);
            this.textBoxdatabase.Name = "textBoxdatabase";
            this.textBoxdatabase.Size = new System.Drawing.Size(285, 20);
            this.textBoxdatabase.TabIndex = 1;
            // 
            // btnSearchDatabase
            // 
            this.btnSearchDatabase.Location = new System.Drawing.Point(482, 10);
            this.btnSearchDatabase.Name = "btnSearchDatabase";
            this.btnSearchDatabase.Size = new System.Drawing.Size(75, 23);
            this.btnSearchDatabase.TabIndex = 2;
            this.btnSearchDatabase.Text = "button1";
            this.btnSearchDatabase.UseVisualStyleBackColor = true;
            this.btnSearchDatabase.Click += new System.EventHandler(this.btnSearchDatabase_Click);
            // 
            // btnSearchExcelExport
            // 
            this.btnSearchExcelExport.Location = new System.Drawing.Point(482, 78);
            this.btnSearchExcelExport.Name = "btnSearchExcelExport";
            this.btnSearchExcelExport.Size = new System.Drawing.Size(75, 23);
            this.btnSearchExcelExport.TabIndex = 5;
            this.btnSearchExcelExport.Text = "button2";
            this.btnSearchExcelExport.UseVisualStyleBackColor = true;
            this.btnSearchExcelExport.Click += new System.EventHandler(this.btnSearchExcelExport_Click);
            // 
            // textBoxExcelFile
            // 
            this.textBoxExcelFile.Location = new System.Drawing.Point(191, 81);
            this.textBoxExcelFile.Name = "textBoxExcelFile";
            this.textBoxExcelFile.Size = new System.Drawing.Size(285, 20);
            this.textBoxExcelFile.TabIndex = 4;
            // 
            // lblexcelexport
            // 
            this.lblexcelexport.AutoSize = true;
            this.lblexcelexport.Location = new System.Drawing.Point(14, 88);
            this.lblexcelexport.Name = "lblexcelexport";
            this.lblexcelexport.Size = new System.Drawing.Size(35, 13);
            this.lblexcelexport.TabIndex = 3;
            this.lblexcelexport.Text = "label2";
            // 
            // btnexport
            // 
            this.btnexport.Location = new System.Drawing.Point(191, 107);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(285, 23);
            this.btnexport.TabIndex = 6;
            this.btnexport.Text = "button3";
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Englisch",
            "Deutsch"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(12, 148);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLanguage.TabIndex = 7;
            this.comboBoxLanguage.Text = "Englisch";
            this.comboBoxLanguage.TextChanged += new System.EventHandler(this.comboBoxLanguage_TextChanged);
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.AutoSize = true;
            this.lblDisclaimer.Location = new System.Drawing.Point(144, 148);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(35, 13);
            this.lblDisclaimer.TabIndex = 8;
            this.lblDisclaimer.Text = "label1";
            // 
            // lblPfad
            // 
            this.lblPfad.AutoSize = true;
            this.lblPfad.Location = new System.Drawing.Point(14, 45);
            this.lblPfad.Name = "lblPfad";
            this.lblPfad.Size = new System.Drawing.Size(35, 13);
            this.lblPfad.TabIndex = 9;
            this.lblPfad.Text = "label1";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 184);
            this.Controls.Add(this.lblPfad);
            this.Controls.Add(this.lblDisclaimer);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.btnexport);
            this.Controls.Add(this.btnSearchExcelExport);
            this.Controls.Add(this.textBoxExcelFile);
            this.Controls.Add(this.lblexcelexport);
            this.Controls.Add(this.btnSearchDatabase);
            this.Controls.Add(this.textBoxdatabase);
            this.Controls.Add(this.lbldatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "WinPlex BETA 0.0.1.a - ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbldatabase;
        private System.Windows.Forms.TextBox textBoxdatabase;
        private System.Windows.Forms.Button btnSearchDatabase;
        private System.Windows.Forms.Button btnSearchExcelExport;
        private System.Windows.Forms.TextBox textBoxExcelFile;
        private System.Windows.Forms.Label lblexcelexport;
        private System.Windows.Forms.Button btnexport;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label lblDisclaimer;
        private System.Windows.Forms.Label lblPfad;
    }
}

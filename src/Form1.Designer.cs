namespace WindowsFormsApplication1
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSepaErstellen;
        private System.Windows.Forms.Button btnDateiEinlesen;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Button btnBLZ;
        private System.Windows.Forms.Button btnIBANPruefen;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Von der Erstellungsmethode des Formulars generierter Code.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSepaErstellen = new System.Windows.Forms.Button();
            this.btnDateiEinlesen = new System.Windows.Forms.Button();
            this.btnSupport = new System.Windows.Forms.Button();
            this.btnBLZ = new System.Windows.Forms.Button();
            this.btnIBANPruefen = new System.Windows.Forms.Button();
            this.SuspendLayout();
           
            this.btnSepaErstellen.Location = new System.Drawing.Point(53, 12);
            this.btnSepaErstellen.Name = "btnSepaErstellen";
            this.btnSepaErstellen.Size = new System.Drawing.Size(141, 36);
            this.btnSepaErstellen.TabIndex = 0;
            this.btnSepaErstellen.Text = "Sepa erstellen";
            this.btnSepaErstellen.UseVisualStyleBackColor = true;
            this.btnSepaErstellen.Click += new System.EventHandler(this.btnSepaErstellen_Click);


            this.btnDateiEinlesen.Location = new System.Drawing.Point(53, 54);
            this.btnDateiEinlesen.Name = "btnDateiEinlesen";
            this.btnDateiEinlesen.Size = new System.Drawing.Size(141, 36);
            this.btnDateiEinlesen.TabIndex = 1;
            this.btnDateiEinlesen.Text = "Datei suchen";
            this.btnDateiEinlesen.UseVisualStyleBackColor = true;
            this.btnDateiEinlesen.Click += new System.EventHandler(this.btnDateiEinlesen_Click);

         
            this.btnSupport.Location = new System.Drawing.Point(53, 96);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(141, 36);
            this.btnSupport.TabIndex = 2;
            this.btnSupport.Text = "Support kontaktieren";
            this.btnSupport.UseVisualStyleBackColor = true;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            

            this.btnBLZ.Location = new System.Drawing.Point(53, 138);
            this.btnBLZ.Name = "btnBLZ";
            this.btnBLZ.Size = new System.Drawing.Size(141, 36);
            this.btnBLZ.TabIndex = 3;
            this.btnBLZ.Text = "BLZ.csv download";
            this.btnBLZ.UseVisualStyleBackColor = true;
            this.btnBLZ.Click += new System.EventHandler(this.btnBLZ_Click);


            this.btnIBANPruefen.Location = new System.Drawing.Point(53, 180);
            this.btnIBANPruefen.Name = "btnIBANPruefen";
            this.btnIBANPruefen.Size = new System.Drawing.Size(141, 36);
            this.btnIBANPruefen.TabIndex = 4;
            this.btnIBANPruefen.Text = "IBAN prüfen";
            this.btnIBANPruefen.UseVisualStyleBackColor = true;
            this.btnIBANPruefen.Click += new System.EventHandler(this.btnIBANPruefen_Click);


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 240);
            this.Controls.Add(this.btnIBANPruefen);
            this.Controls.Add(this.btnBLZ);
            this.Controls.Add(this.btnSupport);
            this.Controls.Add(this.btnDateiEinlesen);
            this.Controls.Add(this.btnSepaErstellen);
            this.Name = "Form1";
            this.Text = "Mein Sepa Program";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

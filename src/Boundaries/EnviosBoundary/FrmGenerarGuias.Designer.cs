namespace DrariLix.Boundaries.EnviosBoundary
{
    partial class FrmGenerarGuias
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
            this.lblEnvio = new System.Windows.Forms.Label();
            this.lblNumeroDeGuia = new System.Windows.Forms.Label();
            this.txtNumeroDeGuia = new System.Windows.Forms.TextBox();
            this.btnGenerarGuias = new System.Windows.Forms.Button();
            this.lblResultado = new System.Windows.Forms.Label();
            this.txtResultado = new System.Windows.Forms.TextBox();
            this.lblProgreso = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEnvio
            // 
            this.lblEnvio.Location = new System.Drawing.Point(12, 9);
            this.lblEnvio.Name = "lblEnvio";
            this.lblEnvio.Size = new System.Drawing.Size(460, 70);
            this.lblEnvio.TabIndex = 0;
            this.lblEnvio.Text = "Envío";
            // 
            // lblNumeroDeGuia
            // 
            this.lblNumeroDeGuia.AutoSize = true;
            this.lblNumeroDeGuia.Location = new System.Drawing.Point(12, 90);
            this.lblNumeroDeGuia.Name = "lblNumeroDeGuia";
            this.lblNumeroDeGuia.Size = new System.Drawing.Size(178, 13);
            this.lblNumeroDeGuia.TabIndex = 1;
            this.lblNumeroDeGuia.Text = "Número de guía del proveedor:";
            // 
            // txtNumeroDeGuia
            // 
            this.txtNumeroDeGuia.Location = new System.Drawing.Point(196, 87);
            this.txtNumeroDeGuia.MaxLength = 50;
            this.txtNumeroDeGuia.Name = "txtNumeroDeGuia";
            this.txtNumeroDeGuia.Size = new System.Drawing.Size(276, 20);
            this.txtNumeroDeGuia.TabIndex = 2;
            // 
            // btnGenerarGuias
            // 
            this.btnGenerarGuias.Location = new System.Drawing.Point(352, 115);
            this.btnGenerarGuias.Name = "btnGenerarGuias";
            this.btnGenerarGuias.Size = new System.Drawing.Size(120, 28);
            this.btnGenerarGuias.TabIndex = 3;
            this.btnGenerarGuias.Text = "Generar guías";
            this.btnGenerarGuias.UseVisualStyleBackColor = true;
            this.btnGenerarGuias.Click += new System.EventHandler(this.btnGenerarGuias_Click);
            // 
            // lblResultado
            // 
            this.lblResultado.AutoSize = true;
            this.lblResultado.Location = new System.Drawing.Point(12, 150);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(58, 13);
            this.lblResultado.TabIndex = 4;
            this.lblResultado.Text = "Resultado:";
            // 
            // txtResultado
            // 
            this.txtResultado.Location = new System.Drawing.Point(12, 166);
            this.txtResultado.Multiline = true;
            this.txtResultado.Name = "txtResultado";
            this.txtResultado.ReadOnly = true;
            this.txtResultado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResultado.Size = new System.Drawing.Size(460, 150);
            this.txtResultado.TabIndex = 5;
            // 
            // lblProgreso
            // 
            this.lblProgreso.Location = new System.Drawing.Point(12, 324);
            this.lblProgreso.Name = "lblProgreso";
            this.lblProgreso.Size = new System.Drawing.Size(460, 18);
            this.lblProgreso.TabIndex = 6;
            // 
            // FrmGenerarGuias
            // 
            this.AcceptButton = this.btnGenerarGuias;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 351);
            this.Controls.Add(this.lblProgreso);
            this.Controls.Add(this.txtResultado);
            this.Controls.Add(this.lblResultado);
            this.Controls.Add(this.btnGenerarGuias);
            this.Controls.Add(this.txtNumeroDeGuia);
            this.Controls.Add(this.lblNumeroDeGuia);
            this.Controls.Add(this.lblEnvio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmGenerarGuias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generar guías";
            this.Load += new System.EventHandler(this.FrmGenerarGuias_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEnvio;
        private System.Windows.Forms.Label lblNumeroDeGuia;
        private System.Windows.Forms.TextBox txtNumeroDeGuia;
        private System.Windows.Forms.Button btnGenerarGuias;
        private System.Windows.Forms.Label lblResultado;
        private System.Windows.Forms.TextBox txtResultado;
        private System.Windows.Forms.Label lblProgreso;
    }
}

namespace DrariLix.Boundaries.EnviosBoundary
{
    partial class FrmEditShipmentDate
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
            this.lblEnvios = new System.Windows.Forms.Label();
            this.lblNuevaFecha = new System.Windows.Forms.Label();
            this.dtpNuevaFecha = new System.Windows.Forms.DateTimePicker();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEnvios
            // 
            this.lblEnvios.AutoSize = true;
            this.lblEnvios.Location = new System.Drawing.Point(12, 15);
            this.lblEnvios.Size = new System.Drawing.Size(184, 13);
            this.lblEnvios.Text = "Envíos seleccionados: 0";
            this.lblEnvios.Name = "lblEnvios";
            this.lblEnvios.TabIndex = 0;
            // 
            // lblNuevaFecha
            // 
            this.lblNuevaFecha.AutoSize = true;
            this.lblNuevaFecha.Location = new System.Drawing.Point(12, 44);
            this.lblNuevaFecha.Size = new System.Drawing.Size(96, 13);
            this.lblNuevaFecha.Text = "Nueva fecha:";
            this.lblNuevaFecha.Name = "lblNuevaFecha";
            this.lblNuevaFecha.TabIndex = 1;
            // 
            // dtpNuevaFecha
            // 
            this.dtpNuevaFecha.Location = new System.Drawing.Point(100, 40);
            this.dtpNuevaFecha.Size = new System.Drawing.Size(180, 20);
            this.dtpNuevaFecha.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpNuevaFecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNuevaFecha.Name = "dtpNuevaFecha";
            this.dtpNuevaFecha.TabIndex = 2;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(94, 76);
            this.btnAceptar.Size = new System.Drawing.Size(90, 27);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.TabIndex = 3;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(190, 76);
            this.btnCancelar.Size = new System.Drawing.Size(90, 27);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 4;
            // 
            // FrmEditShipmentDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 116);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.dtpNuevaFecha);
            this.Controls.Add(this.lblNuevaFecha);
            this.Controls.Add(this.lblEnvios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmEditShipmentDate";
            this.Text = "Modificar fecha de envíos";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEnvios;
        private System.Windows.Forms.Label lblNuevaFecha;
        private System.Windows.Forms.DateTimePicker dtpNuevaFecha;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}

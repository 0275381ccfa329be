namespace DrariLix.Boundaries.Reports
{
    partial class FrmTicketMostrador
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
            this.txtTicket = new System.Windows.Forms.RichTextBox();
            this.btnVistaPrevia = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pdTicket = new System.Drawing.Printing.PrintDocument();
            this.ppdTicket = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // txtTicket
            // 
            this.txtTicket.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTicket.BackColor = System.Drawing.Color.White;
            this.txtTicket.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtTicket.Location = new System.Drawing.Point(12, 12);
            this.txtTicket.ReadOnly = true;
            this.txtTicket.Size = new System.Drawing.Size(400, 500);
            this.txtTicket.WordWrap = false;
            this.txtTicket.Name = "txtTicket";
            this.txtTicket.TabIndex = 0;
            // 
            // btnVistaPrevia
            // 
            this.btnVistaPrevia.Location = new System.Drawing.Point(130, 522);
            this.btnVistaPrevia.Size = new System.Drawing.Size(90, 27);
            this.btnVistaPrevia.Text = "Vista previa";
            this.btnVistaPrevia.UseVisualStyleBackColor = true;
            this.btnVistaPrevia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVistaPrevia.Click += new System.EventHandler(this.btnVistaPrevia_Click);
            this.btnVistaPrevia.Name = "btnVistaPrevia";
            this.btnVistaPrevia.TabIndex = 1;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(226, 522);
            this.btnImprimir.Size = new System.Drawing.Size(90, 27);
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.TabIndex = 2;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(322, 522);
            this.btnCerrar.Size = new System.Drawing.Size(90, 27);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 3;
            // 
            // pdTicket
            // 
            this.pdTicket.DocumentName = "Ticket";
            this.pdTicket.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdTicket_BeginPrint);
            this.pdTicket.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdTicket_PrintPage);
            // 
            // ppdTicket
            // 
            this.ppdTicket.ClientSize = new System.Drawing.Size(600, 700);
            this.ppdTicket.Document = this.pdTicket;
            this.ppdTicket.Enabled = true;
            this.ppdTicket.Name = "ppdTicket";
            // 
            // FrmTicketMostrador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 561);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnVistaPrevia);
            this.Controls.Add(this.txtTicket);
            this.CancelButton = this.btnCerrar;
            this.Name = "FrmTicketMostrador";
            this.Text = "Ticket";
            this.Load += new System.EventHandler(this.FrmTicketMostrador_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox txtTicket;
        private System.Windows.Forms.Button btnVistaPrevia;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnCerrar;
        private System.Drawing.Printing.PrintDocument pdTicket;
        private System.Windows.Forms.PrintPreviewDialog ppdTicket;
    }
}

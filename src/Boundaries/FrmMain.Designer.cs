namespace DrariLix.Boundaries
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuEnvios = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNuevoEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.menuListadoDeGuias = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClientesMostrador = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCuentasCorporativas = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFacturarEnviosCCorp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEnvios});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // menuEnvios
            // 
            this.menuEnvios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNuevoEnvio,
            this.menuListadoDeGuias,
            this.menuClientesMostrador,
            this.menuCuentasCorporativas,
            this.menuFacturarEnviosCCorp});
            this.menuEnvios.Name = "menuEnvios";
            this.menuEnvios.Size = new System.Drawing.Size(56, 20);
            this.menuEnvios.Text = "Envíos";
            // 
            // menuNuevoEnvio
            // 
            this.menuNuevoEnvio.Name = "menuNuevoEnvio";
            this.menuNuevoEnvio.Size = new System.Drawing.Size(260, 22);
            this.menuNuevoEnvio.Text = "Nuevo envío";
            this.menuNuevoEnvio.Click += new System.EventHandler(this.menuNuevoEnvio_Click);
            // 
            // menuListadoDeGuias
            // 
            this.menuListadoDeGuias.Name = "menuListadoDeGuias";
            this.menuListadoDeGuias.Size = new System.Drawing.Size(260, 22);
            this.menuListadoDeGuias.Text = "Listado de Guías";
            this.menuListadoDeGuias.Click += new System.EventHandler(this.menuListadoDeGuias_Click);
            // 
            // menuClientesMostrador
            // 
            this.menuClientesMostrador.Name = "menuClientesMostrador";
            this.menuClientesMostrador.Size = new System.Drawing.Size(260, 22);
            this.menuClientesMostrador.Text = "Clientes mostrador";
            this.menuClientesMostrador.Click += new System.EventHandler(this.menuClientesMostrador_Click);
            // 
            // menuCuentasCorporativas
            // 
            this.menuCuentasCorporativas.Name = "menuCuentasCorporativas";
            this.menuCuentasCorporativas.Size = new System.Drawing.Size(260, 22);
            this.menuCuentasCorporativas.Text = "Cuentas corporativas";
            this.menuCuentasCorporativas.Click += new System.EventHandler(this.menuCuentasCorporativas_Click);
            // 
            // menuFacturarEnviosCCorp
            // 
            this.menuFacturarEnviosCCorp.Name = "menuFacturarEnviosCCorp";
            this.menuFacturarEnviosCCorp.Size = new System.Drawing.Size(260, 22);
            this.menuFacturarEnviosCCorp.Text = "Facturar envíos de cuenta corporativa...";
            this.menuFacturarEnviosCCorp.Click += new System.EventHandler(this.menuFacturarEnviosCCorp_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain";
            this.Text = "DrariLix";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuEnvios;
        private System.Windows.Forms.ToolStripMenuItem menuNuevoEnvio;
        private System.Windows.Forms.ToolStripMenuItem menuListadoDeGuias;
        private System.Windows.Forms.ToolStripMenuItem menuClientesMostrador;
        private System.Windows.Forms.ToolStripMenuItem menuCuentasCorporativas;
        private System.Windows.Forms.ToolStripMenuItem menuFacturarEnviosCCorp;
    }
}

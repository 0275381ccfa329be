using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrariLix.DAL;

namespace DrariLix.Boundaries.EnviosBoundary
{
    /// <summary>
    /// Modal dialog that moves the given shipments to one new date
    /// (CtrlShipment.UpdateShipmentsDate). It closes with DialogResult.OK when the date was saved.
    /// </summary>
    public partial class FrmEditShipmentDate : Form
    {
        private readonly List<long> shipmentIds;

        public FrmEditShipmentDate(List<long> shipmentIds)
        {
            InitializeComponent();
            this.shipmentIds = shipmentIds ?? new List<long>();
            lblEnvios.Text = string.Format("Envíos seleccionados: {0}", this.shipmentIds.Count);
            dtpNuevaFecha.Value = DateTime.Now;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (shipmentIds.Count == 0)
            {
                MessageBox.Show("Seleccione uno o más envíos para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(string.Format("¿Desea cambiar la fecha de {0} envío(s) a {1}?", shipmentIds.Count, dtpNuevaFecha.Text), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            if (new CtrlShipment().UpdateShipmentsDate(shipmentIds, dtpNuevaFecha.Value))
            {
                MessageBox.Show("La fecha de los envíos ha sido actualizada exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al actualizar la fecha de los envíos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService.Paquetexpress;
using System;
using System.Collections.Generic;

namespace DrariLix.WebService.Global
{
    /// <summary>
    /// Tracks stored packages with the web service of their carrier. Carriers without a tracking
    /// client (the generic ones, whose status lives only in the database) are left out.
    /// </summary>
    public class GlobalTracking
    {
        private CtrlShipment ctrlShipment = new CtrlShipment();

        /// <summary>
        /// Looks the packages up by the search term and tracks each one with its carrier (AMPM, DHL,
        /// DHL Express, Estafeta, Paquetexpress). Returns the shipment of the first tracked package
        /// with every tracked package (status, IsDelivered, Events) in Packages, or null when no
        /// package was found or none belongs to a carrier with tracking.
        /// </summary>
        public Shipment GlobalTrackExceptGeneric(string searchTerm, TrackingType trackingType)
        {
            Shipment result = null;
            List<Package> packages = ctrlShipment.GetPaquetesByTrackingType(searchTerm, trackingType);

            foreach (Package package in packages)
            {
                Shipment tracked = null;
                try
                {
                    switch (package.Service.Carrier.CarrierId)
                    {
                        case _ConstSistema.ID_PROVEEDOR_AMPM:
                            tracked = new WSAmpmTracking().Track(package);
                            break;
                        case _ConstSistema.ID_PROVEEDOR_DHL:
                        case _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL:
                            tracked = new WSDhlTracking().Track(package);
                            break;
                        case _ConstSistema.ID_PROVEEDOR_ESTAFETA:
                            tracked = new WSEstafetaRastreo().Track(package);
                            break;
                        case _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS:
                            tracked = new WSPaquetexpressTracking().Track(package);
                            break;
                        default:
                            continue;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                if (tracked == null)
                    continue;

                // Each carrier returns the stored shipment with the tracked package appended; the
                // first one is kept and the later packages are added to it.
                if (result == null)
                    result = tracked;
                else if (!result.Packages.Contains(package))
                    result.Packages.Add(package);
            }

            return result;
        }
    }
}

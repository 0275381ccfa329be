/*
 * Splits a shipment's packages into groups, one per shipping label, then prices each group through
 * the FedEx rate service and attaches notifications for the caller.
 * ObtenerRemesasParaGenerarLasGuias is the entry point. It rejects packages with zero weight, then
 * strips accents from the sender and recipient fields. Packages are grouped either greedily by
 * weight or through BagProblem, which falls back to the greedy grouping. A TreeView is then built
 * with one node per group while purchase and expected costs accumulate on the shared
 * ShippingLabels object, and those totals are finally compared. The Shipment passed in is modified
 * in place: its address fields are rewritten and, whenever the greedy grouping runs, its package
 * list is re-sorted.
 */
using DrariLix.Models;
using DrariLix.WebService.Fedex.Rest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrariLix.Utilities
{
    public class GenerarRemesasDelEnvioFedEx
    {
        /// <summary>
        /// Rate client used twice per tree build: once for the extended-area check and once per
        /// group to list the available services.
        /// </summary>
        private WSFedExRate wsFedexETA = new WSFedExRate();
        /// <summary>
        /// Receives rough percentages: 10, 20 and 40 from the grouping steps, then values between
        /// 50 and 100 while the tree is built.
        /// </summary>
        public delegate void ProgressUpdate(int value);
        public event ProgressUpdate OnProgressUpdate;
        static readonly decimal PESO_TOTAL_POSIBLE_OPTIMIZACION = 99999.0m;
        static readonly decimal PESO_MAXIMO_MULTIPIEZA_SERVICIO_ECONOMICO = 99999.0m;

        static readonly decimal PESO_MAXIMO_MULTIPIEZA_OTROS_SERVICIOS = 99999.0m;

        static readonly decimal PESO_MAXIMO_POR_PAQUETE = 99999.0m;

        /// <summary>
        /// Runs the whole pipeline on one ShippingLabels instance. Grouping must run before the
        /// tree step, because the tree reads Guias and fills the cost totals that ValidarCostos
        /// compares. The previous cost passed in is only compared when it is above zero.
        /// </summary>
        public ShippingLabels ObtenerRemesasParaGenerarLasGuias(Shipment envio, bool esLaPrimeraVezEnCalcularLasRemesas, string referenciaDelEnvio = "", decimal pesoMaximoMultipiezaAUtilizar = 99999.0m, decimal costoTotalCalculadoPreviamente = 0, bool calcularGuiasHeuristicamente = true)
        {
            ShippingLabels resultado = new ShippingLabels();
            // Zero means no limit was given, so 0 becomes 99999 and the weight division further
            // down never divides by zero.
            pesoMaximoMultipiezaAUtilizar = pesoMaximoMultipiezaAUtilizar == 0 ? 99999.0m : pesoMaximoMultipiezaAUtilizar;
            resultado.PesoMaximoMultipiezaUtilizado = pesoMaximoMultipiezaAUtilizar;
            resultado.CostoTotalCalculadoPreviamente = costoTotalCalculadoPreviamente;
            resultado.Reference = referenciaDelEnvio;
            // Every progress report checks for subscribers first, because raising an event with no
            // handlers would throw.
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(10);
            }
            IEnumerable<Package> paquetesSinPeso = from x in envio.Packages where x.Weight == 0 select x;
            IEnumerable<Package> paquetesSinPesoVolumetrico = from x in envio.Packages where x.VolumetricWeight == 0 select x;
            // Any package with zero real weight or zero volumetric weight stops the run here. The
            // result then carries only the notification and the fields set above, with no groups
            // or tree.
            if (paquetesSinPeso.Count() > 0 || paquetesSinPesoVolumetrico.Count() > 0)
            {
                resultado.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.WEIGHT_CANNOT_BE_ZERO));
                return resultado;
            }
            IEnumerable<Package> paquetesDocumentados = from x in envio.Packages where !String.IsNullOrWhiteSpace(x.TrackingNumber) select x;
            // Packages that already have a tracking number only add a warning; grouping still
            // continues with them included.
            if (paquetesDocumentados.Count() > 0)
            {
                resultado.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.DOCUMENTED_SHIPPING_LABEL));
            }
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(20);
            }
            resultado = CalcularYCrearNumeroDeRemesasDelEnvio(envio, pesoMaximoMultipiezaAUtilizar, resultado, calcularGuiasHeuristicamente);
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(50);
            }
            resultado.TreeOfShippingLabels = CrearArbolVisualDeRemesas(envio, resultado);
            //Notificar al usuario si puede mejorar mas las remesas para hacerlas mas baratas.
            if (resultado != null && resultado.Guias.Count > 1 && esLaPrimeraVezEnCalcularLasRemesas)
            {
                decimal primera = resultado.Guias[0].PesoTotalRemesa;
                decimal segunda = resultado.Guias[1].PesoTotalRemesa;
                decimal totalPrimeraYsegunda = primera + segunda;
                decimal penultima = resultado.Guias[resultado.Guias.Count - 2].PesoTotalRemesa;
                decimal ultima = resultado.Guias[resultado.Guias.Count - 1].PesoTotalRemesa;
                decimal totalPenultimaYultima = penultima + ultima;
                Notification noti = Notification.GetNotificationByNotificationCode(Notification.NotificationType.POSSIBLE_OPTIMIZATION_FOUND);
                // The first two groups are tried before the last two. If neither pair fits under
                // the threshold, the notification is still added, just without a recommended
                // weight.
                if (totalPrimeraYsegunda <= PESO_TOTAL_POSIBLE_OPTIMIZACION)
                {
                    noti.Message += $" Peso recomendado: {totalPrimeraYsegunda}.";
                }
                else if (totalPenultimaYultima <= PESO_TOTAL_POSIBLE_OPTIMIZACION)
                {
                    noti.Message += $" Peso recomendado: {totalPenultimaYultima}.";
                }
                resultado.Notifications.Add(noti);
            }
            // NumberOfShippingLabelsCreatedManually is the weight-based minimum number of groups.
            // Needing more groups than that suggests the brute-force packing could do better.
            if (resultado.Guias.Count > resultado.NumberOfShippingLabelsCreatedManually)
            {
                resultado.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.EXHAUSTIVE_SEARCH_IS_RECOMMENDED));
            }
            // Runs after the tree step because it reads CostoTotalAPagar, which only the tree step
            // accumulates.
            resultado = ValidarCostos(envio, resultado);
            //Actualizar el peso maximo multipieza.
            resultado.PesoMaximoMultipiezaUtilizado = pesoMaximoMultipiezaAUtilizar;
            return resultado;
        }

        /// <summary>
        /// Works out the minimum group count and total weight, then delegates the actual grouping.
        /// Packages whose MaxWeight is above PESO_MAXIMO_MULTIPIEZA_SERVICIO_ECONOMICO count as one
        /// group each, while the rest share groups by weight. Example with a limit of 68 and
        /// packages of 30, 30 and 20 below the threshold: 80 / 68 rounds up to 2 groups.
        /// </summary>
        private ShippingLabels CalcularYCrearNumeroDeRemesasDelEnvio(Shipment envio, decimal pesoMaximoMultipiezaAUtilizar, ShippingLabels resultado, bool calcularGuiasHeuristicamente)
        {
            int numDeGuiasAGenerarDeFormaOptima = 0;
            decimal pesoTotalDelEnvio = 0;
            decimal pesoTotalDelasGuiasHardCored = 0;
            //Quitar caracteres especiales.
            envio.Sender.ContactName = GlobalUtility.QuitarAcentos(envio.Sender.ContactName);
            envio.Sender.Company = GlobalUtility.QuitarAcentos(envio.Sender.Company);
            envio.Sender.StreetLine1 = GlobalUtility.QuitarAcentos(envio.Sender.StreetLine1);
            envio.Sender.StreetLine2 = GlobalUtility.QuitarAcentos(envio.Sender.StreetLine2);
            envio.Sender.ZipCode = GlobalUtility.QuitarAcentos(envio.Sender.ZipCode);
            envio.Sender.City = GlobalUtility.QuitarAcentos(envio.Sender.City);
            envio.Sender.State = GlobalUtility.QuitarAcentos(envio.Sender.State);
            envio.Sender.Phone1 = GlobalUtility.QuitarAcentos(envio.Sender.Phone1);
            envio.Sender.Ext1 = GlobalUtility.QuitarAcentos(envio.Sender.Ext1);
            envio.Recipient.ContactName = GlobalUtility.QuitarAcentos(envio.Recipient.ContactName);
            envio.Recipient.Company = GlobalUtility.QuitarAcentos(envio.Recipient.Company);
            envio.Recipient.StreetLine1 = GlobalUtility.QuitarAcentos(envio.Recipient.StreetLine1);
            envio.Recipient.StreetLine2 = GlobalUtility.QuitarAcentos(envio.Recipient.StreetLine2);
            envio.Recipient.ZipCode = GlobalUtility.QuitarAcentos(envio.Recipient.ZipCode);
            envio.Recipient.City = GlobalUtility.QuitarAcentos(envio.Recipient.City);
            envio.Recipient.State = GlobalUtility.QuitarAcentos(envio.Recipient.State);
            envio.Recipient.Phone1 = GlobalUtility.QuitarAcentos(envio.Recipient.Phone1);
            envio.Recipient.Ext1 = GlobalUtility.QuitarAcentos(envio.Recipient.Ext1);
            foreach (Package paquete in envio.Packages)
            {
                if (paquete.MaxWeight > PESO_MAXIMO_MULTIPIEZA_SERVICIO_ECONOMICO)
                {
                    numDeGuiasAGenerarDeFormaOptima++;
                    pesoTotalDelasGuiasHardCored += paquete.MaxWeight;
                }
                else
                {
                    pesoTotalDelEnvio += paquete.MaxWeight;
                }
            }
            // Ceiling gives a lower bound: no grouping can use fewer groups than total weight
            // divided by the limit. Zero light weight adds no groups.
            numDeGuiasAGenerarDeFormaOptima += Convert.ToInt32(Math.Ceiling(pesoTotalDelEnvio / pesoMaximoMultipiezaAUtilizar));
            // The heavy packages are added only after the division, so they count in TotalWeight
            // but do not add to the shared-group count a second time.
            pesoTotalDelEnvio += pesoTotalDelasGuiasHardCored;
            List<Guia> guias = new List<Guia>();
            if (calcularGuiasHeuristicamente)
            {
                guias = this.GetGuiasCalculadasHeuristicamente(envio, pesoMaximoMultipiezaAUtilizar);
            }
            else
            {
                guias = this.GetGuiasCalculadasFuerzaBruta(envio, pesoMaximoMultipiezaAUtilizar, numDeGuiasAGenerarDeFormaOptima);
            }
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(40);
            }
            resultado.Shipment = envio;
            resultado.Guias = guias;
            resultado.NumberOfShippingLabelsCreatedManually = numDeGuiasAGenerarDeFormaOptima;
            resultado.TotalWeight = pesoTotalDelEnvio;
            return resultado;
        }

        /// <summary>
        /// Greedy grouping over packages sorted from lightest to heaviest. A group closes when
        /// adding the next package would pass the limit, or when the last package is reached.
        /// Example with a limit of 50 and weights 10, 20, 25 and 30: 10+20=30, but adding 25 gives
        /// 55, so [10,20] closes; 25+30 gives 55, so [25] closes; [30] closes as the last package.
        /// That makes three groups. A single package over the limit still gets a group of its own,
        /// and an empty package list returns an empty list.
        /// </summary>
        private List<Guia> GetGuiasCalculadasHeuristicamente(Shipment envio, decimal pesoMaximoMultipiezaAUtilizar)
        {
            decimal pesoEnvioCalc = 0;
            List<Guia> guiaListaFinal = new List<Guia>();
            Guia guiaTemp = new Guia();
            // Replaces the shipment's package list with a sorted copy, so callers see the new
            // order afterwards.
            envio.Packages = envio.Packages.OrderBy(p => p.MaxWeight).ToList();
            for (int x = 0; x < envio.Packages.Count; x++)
            {
                guiaTemp.Packages.Add(envio.Packages[x]);
                pesoEnvioCalc += envio.Packages[x].MaxWeight;
                decimal pesoSumaUltimosDosPaquetes = pesoEnvioCalc;
                if (x + 1 < envio.Packages.Count)
                {
                    pesoSumaUltimosDosPaquetes += envio.Packages[x + 1].MaxWeight;
                }
                if (pesoSumaUltimosDosPaquetes > pesoMaximoMultipiezaAUtilizar || (x + 1) >= envio.Packages.Count)
                {
                    guiaTemp.PesoTotalRemesa = pesoEnvioCalc;
                    guiaListaFinal.Add(guiaTemp);
                    guiaTemp = new Guia();
                    pesoEnvioCalc = 0;
                }
            }
            return guiaListaFinal;
        }

        /// <summary>
        /// Hands packing to BagProblem, using the minimum group count as the number of bags and the
        /// weight limit as each bag's capacity. Packages are identified by their PackageId as text.
        /// </summary>
        private List<Guia> GetGuiasCalculadasFuerzaBruta(Shipment envio, decimal pesoMaximoMultipiezaAUtilizar, int numDeGuiasAGenerarDeFormaOptima)
        {
            List<Guia> guias = new List<Guia>();
            List<BagProblem.Item> items = new List<BagProblem.Item>();
            BagProblem.State resultadoDefinitivoBagProblem;
            foreach (Package pkg in envio.Packages)
            {
                items.Add(new BagProblem.Item(pkg.PackageId.ToString(), pkg.MaxWeight));
            }
            //Crear un objeto BagProblem con el numero de remesas posibles, y el peso maximo de cada remesa posible.
            BagProblem bp = new BagProblem(numDeGuiasAGenerarDeFormaOptima, pesoMaximoMultipiezaAUtilizar, items);
            resultadoDefinitivoBagProblem = bp.Pack();
            if (resultadoDefinitivoBagProblem != null)
            {
                foreach (var bag in resultadoDefinitivoBagProblem.bags)
                {
                    Guia gu = new Guia();
                    foreach (var item in bag.contents)
                    {
                        // Bag items are mapped back to packages by comparing their name with the
                        // PackageId text. If two packages share an id, the first match is used,
                        // and names with no match are skipped.
                        var paqueteX = from p in envio.Packages where p.PackageId.ToString() == item.name select p;
                        if (paqueteX.Count() > 0)
                        {
                            gu.PesoTotalRemesa += paqueteX.First().MaxWeight;
                            gu.Packages.Add(paqueteX.First());
                        }
                    }
                    guias.Add(gu);
                }
            }
            // Covers both a null packing result and one with no bags; in either case the greedy
            // grouping is used instead.
            if (guias.Count == 0)
            {
                guias = this.GetGuiasCalculadasHeuristicamente(envio, pesoMaximoMultipiezaAUtilizar);
            }
            return guias;
        }

        /// <summary>
        /// Builds one tree node per non-empty group, with one child per package. The same loop adds
        /// each group's service PurchasePrice to CostoTotalAPagar and a locally computed amount to
        /// CostoTotalEsperado. The available services are requested separately for each group.
        /// </summary>
        private System.Windows.Forms.TreeView CrearArbolVisualDeRemesas(Shipment envio, ShippingLabels resultadoConjuntoDeRemesas)
        {
            System.Windows.Forms.TreeView arbolDeRemesas = new System.Windows.Forms.TreeView();
            int progressNum = 0;
            int progressValue = 50;
            // Checked once for the whole shipment, because every group shares the same sender and
            // recipient.
            bool esZonaExtendida = this.wsFedexETA.IsExtendedArea(envio.Sender, envio.Recipient);
            for (int indexRemesas = 0; indexRemesas < resultadoConjuntoDeRemesas.Guias.Count; indexRemesas++)
            {
                List<System.Windows.Forms.TreeNode> paquetesPorRemesaNodos= new List<System.Windows.Forms.TreeNode>();
                foreach (var paq in resultadoConjuntoDeRemesas.Guias[indexRemesas].Packages)
                {
                    string nombreNodoPaquete = $"PT: {paq.MaxWeight} kg, MD: {paq.Length}x{paq.Width}x{paq.Height}, PF: {paq.Weight} kg,  VD: {paq.DeclaredValue.Amount} {paq.DeclaredValue.Currency}, {paq.Service.ServiceName}";
                    paquetesPorRemesaNodos.Add(new System.Windows.Forms.TreeNode(nombreNodoPaquete));
                }
                // A temporary shipment holding only this group's packages, so the service query
                // reflects this group's weight alone.
                Shipment envioTemp = new Shipment
                {
                    Subaccount = null,
                    Sender = envio.Sender,
                    Recipient = envio.Recipient,
                    Packages = resultadoConjuntoDeRemesas.Guias[indexRemesas].Packages,
                    CustomsClearanceDetail = envio.CustomsClearanceDetail
                };
                //Obtener los servicios disponibles FEDEX.
                List<Service> servicioActivos = this.wsFedexETA.GetAvailableServices(envioTemp).Value;
                if (OnProgressUpdate != null)
                {
                    // Scales progress into the 50–100 range. This first update divides by Count+1
                    // and the second by Count, using integer division. With 2 groups the updates
                    // run 66, 75, then 83, 100.
                    progressNum = (((indexRemesas + 1) * progressValue) / (resultadoConjuntoDeRemesas.Guias.Count + 1)) + progressValue;
                    OnProgressUpdate(progressNum);
                }
                if (resultadoConjuntoDeRemesas.Guias[indexRemesas].Packages.Count > 0)
                {
                    string descripcionServicio = resultadoConjuntoDeRemesas.Guias[indexRemesas].Packages.First().Service.ServiceName;
                    // This name is replaced before the lookup, so a group requested with it is
                    // matched and priced as NACIONAL EXPRÉS.
                    if (descripcionServicio == "NACIONAL DOS DÍAS")
                    {
                        descripcionServicio = "NACIONAL EXPRÉS";
                    }
                    Service servicioActual = servicioActivos.Find((s) => s.ServiceName == descripcionServicio);
                    // When no services come back at all, the method returns the tree built so far.
                    // Later groups then get no node and no cost.
                    if (servicioActual == null && servicioActivos.Count == 0)
                    {
                        resultadoConjuntoDeRemesas.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.NO_COVERAGE));
                        return arbolDeRemesas;
                    }
                    else if (servicioActual == null)
                    {
                        resultadoConjuntoDeRemesas.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.WEIGHT_EXCEEDS_THE_LIMIT));
                        servicioActual = servicioActivos.Last();
                        if (servicioActual == null)
                        {
                            return arbolDeRemesas;
                        }
                    }
                    // Purchase cost comes from the service actually chosen, while the expected
                    // cost below is keyed by the requested name. After a fallback the two can
                    // refer to different services.
                    resultadoConjuntoDeRemesas.CostoTotalAPagar += Convert.ToDecimal(servicioActual.PurchasePrice);
                    //Cotizar tomando en cuenta el costo extra de cada tipo de servicio. 
                    decimal costoEnvioFedExTemp = 0;
                    // Base expected amount per requested service name. Any name not listed starts
                    // from 0.
                    switch (descripcionServicio)
                    {
                        case "NACIONAL ECONÓMICO":
                            costoEnvioFedExTemp = 105;
                            break;
                        case "NACIONAL EXPRÉS":
                            costoEnvioFedExTemp = 205;
                            break;
                        case "NACIONAL EXPRÉS PRIORITARIO":
                            costoEnvioFedExTemp = 450;
                            break;
                        case "NACIONAL EXPRÉS PLUS":
                            costoEnvioFedExTemp = 565;
                            break;
                        default:
                            break;
                    }
                    if (esZonaExtendida)
                    {
                        costoEnvioFedExTemp += 150;
                    }
                    //Costo de asegurar el paquete automaticamente
                    decimal costoDeAsegurarAutomaticamente = resultadoConjuntoDeRemesas.Guias[indexRemesas].Packages.Sum(p => p.DeclaredValue.Amount);
                    if (costoDeAsegurarAutomaticamente > 0)
                    {
                        decimal seguroDeEnvio = 38 + (costoDeAsegurarAutomaticamente * 0.0125m);
                        costoEnvioFedExTemp += seguroDeEnvio;
                    }
                    resultadoConjuntoDeRemesas.CostoTotalEsperado += costoEnvioFedExTemp;
                    string sinOptimizacionSwitchFuerzaBruta = "";
                    // A group is labelled VIABLE when its expected amount is at least the
                    // service's purchase price. Otherwise it is labelled FUERA DE LO ESPERADO.
                    if (costoEnvioFedExTemp >= Convert.ToDecimal(servicioActual.PurchasePrice))
                    {
                        sinOptimizacionSwitchFuerzaBruta = "VIABLE";
                    }
                    else
                    {
                        sinOptimizacionSwitchFuerzaBruta = "FUERA DE LO ESPERADO";
                    }
                    string nombreNodoRemesa = $"Guía {indexRemesas + 1}, {sinOptimizacionSwitchFuerzaBruta}  ({servicioActual.ServiceName}{(esZonaExtendida == true ? " ZONA EXTENDIDA" : "")}):";
                    arbolDeRemesas.Nodes.Add(new System.Windows.Forms.TreeNode(nombreNodoRemesa, paquetesPorRemesaNodos.ToArray()));
                    if (OnProgressUpdate != null)
                    {
                        progressNum = (((indexRemesas + 1) * progressValue) / resultadoConjuntoDeRemesas.Guias.Count) + progressValue;
                        OnProgressUpdate(progressNum);
                    }
                }
            }
            return arbolDeRemesas;
        }

        /// <summary>
        /// Adds at most one cost notification. The shipment's total amount is checked first; only
        /// if that check does not fire is the total compared with the earlier calculation, and then
        /// only when an earlier cost above zero was given. Equal costs add nothing.
        /// </summary>
        private ShippingLabels ValidarCostos(Shipment envio, ShippingLabels resultadoConjuntoDeRemesas)
        {
            if ((resultadoConjuntoDeRemesas.CostoTotalAPagar >= envio.CalculateTotalAmountOfShipment()) && (resultadoConjuntoDeRemesas.CostoTotalAPagar > 0))
            {
                resultadoConjuntoDeRemesas.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.PURCHASE_COST_GREATER_THAN_PUBLIC_PRICE));
            }
            else if ((resultadoConjuntoDeRemesas.CostoTotalAPagar > resultadoConjuntoDeRemesas.CostoTotalCalculadoPreviamente) && (resultadoConjuntoDeRemesas.CostoTotalCalculadoPreviamente > 0))
            {
                resultadoConjuntoDeRemesas.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.NEW_PURCHASE_PRICE_IS_GREATER));
            }
            else if ((resultadoConjuntoDeRemesas.CostoTotalAPagar < resultadoConjuntoDeRemesas.CostoTotalCalculadoPreviamente) && (resultadoConjuntoDeRemesas.CostoTotalCalculadoPreviamente > 0))
            {
                resultadoConjuntoDeRemesas.Notifications.Add(Notification.GetNotificationByNotificationCode(Notification.NotificationType.NEW_PURCHASE_PRICE_IS_BETTER));
            }
            return resultadoConjuntoDeRemesas;
        }
    }
}

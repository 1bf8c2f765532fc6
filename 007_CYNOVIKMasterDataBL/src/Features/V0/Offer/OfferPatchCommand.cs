using System;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Offer
{
    /// <summary>
    /// PatchCommand für ein Angebot
    /// </summary>
    public class OfferPatchCommand : IRequest<OfferResponse>
    {
        /// <summary>
        /// kimofferheadid
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// nur bei Copy - von kimdocumentId
        /// </summary>
        public string DocumentId { get; set; }
        
        /// <summary>
        /// Statuswechsel aus kimsys.DokStatus bei Copy, DokStatus hat 0..n Einträge, wird vom M2 Backend versorgt
        /// </summary>
        public string DocumentStateId { get; set; }

        /// <summary>
        /// technischer Schlüssel (kimsys.dokstatus.idc), statt DocumentStateId, wird vom M2 Backend versorgt, beim Copy vom Regsiter abhängig
        /// </summary>
        public string DocumentStateCode { get; set; }
        #region Header

        /// <summary>
        /// Belegnummer
        /// </summary>
        public string Documentnumber { get; set; }

        /// <summary>
        /// Lieferadresse
        /// </summary>
        public string ShippingAddressId { get; set; }

        /// <summary>
        /// Rechnungsempfänger
        /// </summary>
        public string InvoiceCarrierId { get; set; }

        /// <summary>
        /// Bemerkungen
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Betreff
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Am
        /// </summary>
        public DateTime? Deliverydate { get; set; }

        /// <summary>
        /// Lieferbedingung
        /// </summary>
        public string DeliveryConditionId { get; set; }

        /// <summary>
        /// Pauschale in Währung
        /// </summary>
        public decimal? DeliveryConditionAmount { get; set; } 

        /// <summary>
        /// Nachlass auf Rechnung [0], diesen immer ansprechen
        /// </summary>
        public decimal? InvoiceAbsoluteDiscountAmount { get; set; }  

        /// <summary>
        /// AuftraggeberId, Agent
        /// </summary>
        public string AgentId { get; set; }

        /// <summary>
        /// Bearbeiter 2 (WFRDRV.am1), Bearbeiter 1 = Parameter Agent1
        /// </summary>
        public string AgentId2 { get; set; }

        /// <summary>
        /// Versandart, Verteilung
        /// </summary>
        public string ShipmentmediumId { get; set; }

        /// <summary>
        /// IdCode der Versandart, Bsp: EM.ELEKTR
        /// </summary>
        public string Shipmentmedium { get; set; }

        /// <summary>
        /// Lieferart
        /// </summary>
        public string ShipmentmethodId { get; set; }

        /// <summary>
        /// IdCode der Lieferart, Bsp: S.SPEDITION
        /// </summary>
        public string Shipmentmethod { get; set; }     

        /// <summary>
        /// EräId
        /// </summary>
        public string PaymentmethodId { get; set; }

        /// <summary>
        /// CIG-Code (Codice Identificativo Gara) = Identifizierungscode des Listenauftrages
        /// </summary>
        public string Cig { get; set; }

        /// <summary>
        /// Angebots-CUP-Code (Codice Unico di Progetto) = Projektcode für angebotene Projekte
        /// </summary>
        public string Cup { get; set; }

        /// <summary>
        /// Kundenanfragedatum
        /// </summary>
        public DateTime? CustomerRequestDate { get; set; }

        /// <summary>
        /// Gewünschtes Lieferdatum
        /// </summary>
        public DateTime? DesiredDate { get; set; }

        /// <summary>
        /// Transaktionscode KZ, mandantenbezogen, im Standard aus dem Defaultmandanten.
        /// Bei RegisterCode = RE, GU, GG: "KONNE"  740 für innerg.Lieferung; 750 für Werklieferung
        /// Bei RegisterCode = AN, BE, GE: "WERKLIEF kimtransefr, wenn Kundenance IdCode in (kimsys.m_m1.idc, EG-IDC, CH-IDC)
        /// Bei RegisterCode = AN, KZ 4, 5, 6, 7
        /// </summary>
        public string TransportReasonId { get; set; }
        #endregion Header
    }
}

using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    /// <summary>
    /// Request object sent through MediatR; a handler returns the matching spare parts as a list.
    /// Every filter is optional, so a query with no filters set asks for all directions, stock
    /// states and pre-calculation states. Skip and Take are plain ints, so an unset Take stays 0.
    /// What the handler does with a Take of 0 is up to the handler, not this class. Nullable
    /// Direction, InStock and PreCalculations have three states, where null means that filter is
    /// not applied at all. The lists and strings may also be left null.
    /// </summary>
    public class SMSparePartQuery : IRequest<List<SMSparePartDto>>
    {
        #region Abfrage - Artikel

        /// <summary>
        /// Optional: Artikel-Filter
        /// </summary>
        public List<string> ArticleIds { get; set; }

        #endregion




        #region Abfrage - Seriennummer

        /// <summary>
        /// Optional: Seriennummer-Filter
        /// </summary>
        public List<string> SerialnumberIds { get; set; }

        #endregion




        #region Abfrage - Richtung

        /// <summary>
        /// Optional: Aus- oder Einbau
        /// (bei null wird beides geliefert)
        /// </summary>
        public SparePartDirectionType? Direction { get; set; }

        #endregion




        #region Abfrage - Texteingabe

        /// <summary>
        /// Optional: Texteingabe
        /// </summary>
        public string Searchtext { get; set; }

        #endregion




        #region Abfrage - Lager

        /// <summary>
        /// Optional: Lager-Filter
        /// </summary>
        public string DepositId { get; set; }

        #endregion




        #region Abfrage - Service/Ticket

        /// <summary>
        /// Optional: Service-Ticket/Aufgabe
        /// </summary>
        public string TicketId { get; set; }

        #endregion




        #region Abfrage - Bestand

        /// <summary>
        /// Optional: Bestandsfilter
        /// (bei null werden beide geliefert)
        /// </summary>
        public bool? InStock { get; set; }

        #endregion




        #region Abfrage - Vorkalkulation

        /// <summary>
        /// Optional: mit Vorkalkulationen
        /// (bei null werden beide geliefert)
        /// </summary>        
        public bool? PreCalculations { get; set; }

        #endregion




        #region Abfrage - Seriennummer in der Stückliste suchen

        /// <summary>
        /// Optional: Seriennummer in der sich die gesuchte
        /// Artikel/Seriennummer befindet
        /// </summary>        
        public string SerialnumberIdParent { get; set; }

        #endregion




        #region Abfrage - Paging

        /// <summary>
        /// Optional: Skip, Anzahl überspringen
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Optional: Take, Anzahl der zu liefernden Datensätze
        /// </summary>
        public int Take { get; set; }

        #endregion
    }
}

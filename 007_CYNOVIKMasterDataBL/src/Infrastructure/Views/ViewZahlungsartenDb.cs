/*
 * Holds one row of the payment types view as flat properties, most of them strings and a few of
 * them int, bool or double. A keyless view entity is only queried in EF Core: rows are never
 * tracked and changes to them can't be saved.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWZAHLUNGSARTEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewZahlungsartenDb
    {
        public string Zartid { get; set; }
        public string Firmaid { get; set; }
        public string Zartkode { get; set; }
        public string Zartkurzbez1 { get; set; }
        public string Zartkurzbez2 { get; set; }
        public string Zartkurzbez3 { get; set; }
        public string Txtid { get; set; }
        public string Zartbemerkung { get; set; }
        public string Zartzahlmandkode { get; set; }
        public string Zartzahlmandkodexml { get; set; }
        public string Zartalternativzartid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Zartbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Zartkurzbez { get; set; }
        public string Zahlungkontoid { get; set; }
        public string Zartmodalitapagamento { get; set; }
        public string Zartmodalitapagamentoersterate { get; set; }
        public string Zarttipopagamento { get; set; }
        public string Zarttipopagamentoersterate { get; set; }
        public string Zartxrectype { get; set; }
        public string Bnkktoid { get; set; }
        /// <summary>
        /// These five value-typed properties are not nullable. When the view gives NULL for one of
        /// their columns, EF Core throws while it reads that row instead of filling in a default
        /// value.
        /// </summary>
        public int Zartinaktiv { get; set; }
        public bool Zartkunde { get; set; }
        public bool Zartlieferant { get; set; }
        public int Zartvkdoktyp { get; set; }
        public int Zartdokument { get; set; }
        public double Zartrabatt { get; set; }
    }
}

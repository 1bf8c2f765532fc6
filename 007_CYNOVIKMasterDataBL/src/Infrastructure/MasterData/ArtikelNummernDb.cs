/*
 * Stores one article number record with a supplier ID, a customer ID and an int SatzTyp. It also
 * holds the number, texts, purchase data, timing, packing and ordering details that go with it.
 * Eight navigations lead from the key strings to the article, supplier, customer, currency, two
 * article units, guarantee group and classification rows. Alongside sit the ID, company, audit and
 * update-counter members of the four interfaces and fifteen option slots.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelNummernDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string ArtID { get; set; }

        /// <summary>
        /// LiefID and KunID sit on the same row and are reached through Lieferanten_LiefID and
        /// Kunden; nothing here checks which of them is set or how SatzTyp relates to them.
        /// </summary>
        public string LiefID { get; set; }

        public string KunID { get; set; }

        public int SatzTyp { get; set; }

        public string ArtMatrixID { get; set; }

        public string Nummer { get; set; }

        public string BezText { get; set; }

        /// <summary>
        /// Lieferzeit and Produktionszeit are ints that default to 0, while ProduktionszeitMinuten
        /// is a separate double; the class does not convert between them.
        /// </summary>
        public int Lieferzeit { get; set; }

        public string NummerSchablone { get; set; }

        /// <summary>
        /// HauptLieferant and HauptProduzent are per-row flags; nothing here keeps them unique
        /// across the rows of one article.
        /// </summary>
        public bool HauptLieferant { get; set; }

        public DateTime? LetzterEKDatum { get; set; }

        public decimal LetzterEKPreis { get; set; }

        public string WaehrID { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public int Produktionszeit { get; set; }

        public bool HauptProduzent { get; set; }

        public double MinBestellMenge { get; set; }

        public string ArtMassID { get; set; }

        public string LieferantGarGrpID { get; set; }

        public int GarantieLieferant { get; set; }

        public decimal ListenPreis { get; set; }

        public int LieferBuffer { get; set; }

        public int ProduktionBuffer { get; set; }

        /// <summary>
        /// The PackStIDTyp, PackStIDLabel, PackStIDTypPalette, PackStIDTypInnenkarton and
        /// PackStIDTypBeutel strings have no navigation in this class, and their values are not
        /// checked here.
        /// </summary>
        public string PackStIDTyp { get; set; }

        public string PackStIDLabel { get; set; }

        public double MengeVPK { get; set; }

        public double BeutelVPK { get; set; }

        public int ProduktionBufferKal { get; set; }

        public double EtikettenAnzahl { get; set; }

        public double EinheitenVerpackung { get; set; }

        public double ProduktionszeitMinuten { get; set; }

        public string PackStBemerkung { get; set; }

        public string Nummer2 { get; set; }

        public string BezText2 { get; set; }

        public string ArtMassID2 { get; set; }

        public DateTime? ImportDatum { get; set; }

        public string PackStIDTypPalette { get; set; }

        public double AnzKartoneProPalette { get; set; }

        public string PackStIDTypInnenkarton { get; set; }

        public double MengeProInnenkarton { get; set; }

        public string PackStIDTypBeutel { get; set; }

        public decimal NumOption1 { get; set; }

        public decimal NumOption2 { get; set; }

        public decimal NumOption3 { get; set; }

        public decimal NumOption4 { get; set; }

        public decimal NumOption5 { get; set; }

        public bool Option1 { get; set; }

        public bool Option2 { get; set; }

        public bool Option3 { get; set; }

        public bool Option4 { get; set; }

        public bool Option5 { get; set; }

        public string StrOption1 { get; set; }

        public string StrOption2 { get; set; }

        public string StrOption3 { get; set; }

        public string StrOption4 { get; set; }

        public string StrOption5 { get; set; }

        public double MassLaenge { get; set; }

        public double MassBreite { get; set; }

        public double MassHoehe { get; set; }

        public string KlaID { get; set; }

        public string TxtID { get; set; }

        public bool Inaktiv { get; set; }

        public bool AutomatischBestellen { get; set; }

        public bool SnGenerieren { get; set; }

        public string SortIDBezug { get; set; }

        /// <summary>
        /// Nullable, unlike most numbers here, so null stays apart from 0; Importiert,
        /// LiefBestandDatum, BestellRythmus, Lieferdauer and both order dates work the same way.
        /// </summary>
        public double? LiefBestand { get; set; }

        public bool? Importiert { get; set; }

        public DateTime? LiefBestandDatum { get; set; }

        public int? BestellRythmus { get; set; }

        public int? Lieferdauer { get; set; }

        public DateTime? LetzteBestellung { get; set; }

        public DateTime? NaechsteBestellung { get; set; }

        public virtual ArtikelDb Artikel { get; set; }

        public virtual LieferantenDb Lieferanten_LiefID { get; set; }

        public virtual KundenDb Kunden { get; set; }

        public virtual WaehrungenDb Waehrungen { get; set; }

        /// <summary>
        /// This and ArtikelMasseinheiten_ArtMassID2 both point at ArtikelMasseinheitenDb; going by
        /// the suffix, this one serves ArtMassID and the other ArtMassID2, so one record can name
        /// two article units.
        /// </summary>
        public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten { get; set; }

        public virtual GarantieGruppenDb GarantieGruppen_LieferantGarGrpID { get; set; }

        public virtual ArtikelMasseinheitenDb ArtikelMasseinheiten_ArtMassID2 { get; set; }

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}

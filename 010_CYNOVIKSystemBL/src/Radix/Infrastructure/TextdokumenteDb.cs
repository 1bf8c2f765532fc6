/*
 * Holds one Textdokumente row: ID, Kode, FirmaID, optional Bezeichnung texts, an int Typ, audit
 * fields, email fields, ten TXDPropWert strings, HTML text, and archive and Protokoll fields; it
 * has no navigations and no logic.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class TextdokumenteDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string Kode { get; set; }

    public string FirmaID { get; set; }

    public string? Bezeichnung1 { get; set; }

    public string? Bezeichnung2 { get; set; }

    public string? Bezeichnung3 { get; set; }

    /// <summary>
    /// Typ is a plain int rather than an enum, so nothing here limits its values.
    /// </summary>
    public int Typ { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public bool? Temporaer { get; set; }

    public string? EMail { get; set; }

    public string? Betreff { get; set; }

    public string? Notiz { get; set; }

    /// <summary>
    /// ist nicht mehr erforderlich
    /// </summary>
    public string? BenID { get; set; }

    public DateTime? Datum { get; set; }

    public int? Herkunft { get; set; }

    public bool Gedruckt { get; set; }

    public string? EmailSender { get; set; }

    /// <summary>
    /// TXDPropWert1 to TXDPropWert10 are ten fixed string slots, declared non-nullable but with no
    /// initializer, so each holds null on a new instance until set.
    /// </summary>
    public string TXDPropWert1 { get; set; }

    public string TXDPropWert2 { get; set; }

    public string TXDPropWert3 { get; set; }

    public string TXDPropWert4 { get; set; }

    public string TXDPropWert5 { get; set; }

    public string TXDPropWert6 { get; set; }

    public string TXDPropWert7 { get; set; }

    public string TXDPropWert8 { get; set; }

    public string TXDPropWert9 { get; set; }

    public string TXDPropWert10 { get; set; }

    public string? TextHTML { get; set; }

    /// <summary>
    /// Suchbegriff eines Kunden
    /// </summary>
    public string? CPKode { get; set; }

    /// <summary>
    /// TXDefOrdNummer is an int, while TextDefOrdnerRechteDb refers to its TextDefOrdner through
    /// the string TXDefOrdID.
    /// </summary>
    public int TXDefOrdNummer { get; set; }

    public int? TextVonDatei { get; set; }

    public DateTime? Exportiert { get; set; }

    public DateTime? Archiviert { get; set; }

    public string? ArchiviertToken { get; set; }

    /// <summary>
    /// ProtokollVergeben and Protokollnummer are separate non-nullable fields, so Protokollnummer
    /// is 0 whenever no number has been set.
    /// </summary>
    public bool ProtokollVergeben { get; set; }

    public long Protokollnummer { get; set; }

    public bool? PECEMAIL { get; set; }

    public string TextVonDateiNameMacro { get; set; }

    public int TextVonDateiNameEditable { get; set; }
}

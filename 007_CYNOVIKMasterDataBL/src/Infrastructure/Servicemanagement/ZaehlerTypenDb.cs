/*
 * Master record with a code, a TxtID text key in place of description fields, two article keys,
 * display order and colour, decimal places, a double factor, a formula string, and lock, inactive
 * and bookkeeping columns. It holds data only; its two virtual ArtikelDb navigations match
 * ZaehlTypArtID and ZaehlTypArtIDPauschal by name.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class ZaehlerTypenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string TxtID { get; set; }

    public string ZaehlTypArtID { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? Gesperrt { get; set; }

    public DateTime? CreateDate { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int Dezimalstellen { get; set; }

    public string ZaehlTypArtIDPauschal { get; set; }

    public int Art { get; set; }

    public double Faktor { get; set; }

    public int Folge { get; set; }

    /// <summary>
    /// Farbe is a long here, while Folge and Dezimalstellen are ints.
    /// </summary>
    public long Farbe { get; set; }

    public bool AnzeigeMonitoring { get; set; }

    public bool InaktivInSNStatistik { get; set; }

    /// <summary>
    /// BerechnungFormel is kept as a plain string; nothing in this class parses or evaluates it.
    /// </summary>
    public string BerechnungFormel { get; set; }

    public string ArtManualMapping { get; set; }

    public virtual ArtikelDb Artikel_ZaehlTypArtID { get; set; }

    public virtual ArtikelDb Artikel_ZaehlTypArtIDPauschal { get; set; }
}

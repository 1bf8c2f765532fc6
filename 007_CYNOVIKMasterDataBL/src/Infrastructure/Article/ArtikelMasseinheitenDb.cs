/*
 * Describes one unit of measure of an article: conversion factors, packaging counts, weights,
 * volume, dimensions, label settings, Verkauf/Einkauf/Inaktiv flags and boolean, numeric and
 * string option slots. The MassID and ArtID keys sit next to the Masseinheiten and Artikel
 * navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelMasseinheitenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string MassID { get; set; }
    public string ArtID { get; set; }
    /// <summary>
    /// Umrechnung and Umrechnung2 are decimal, while UmrechnungLG further down is double. C# will
    /// not mix decimal and double in arithmetic without an explicit cast.
    /// </summary>
    public decimal Umrechnung { get; set; }
    public decimal Umrechnung2 { get; set; }
    public double EinheitenVerpackung { get; set; }
    public double GewichtBrutto { get; set; }
    public decimal Volumen { get; set; }
    public double EtikettenAnzahl { get; set; }
    public string ReportID { get; set; }
    public bool Verkauf { get; set; }
    public bool Einkauf { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// GewichtEinheit and VolumenEinheit are plain int codes, not references to other rows, and
    /// this class gives their values no meaning.
    /// </summary>
    public int GewichtEinheit { get; set; }
    public int VolumenEinheit { get; set; }
    public double GewichtTara { get; set; }
    public double GewichtNetto { get; set; }
    public double GewichtTaraMax { get; set; }
    public string LgID { get; set; }
    public double UmrechnungLG { get; set; }
    public double FkAnteil { get; set; }
    public int EtikettenAnzTyp { get; set; }
    public bool Etiketten { get; set; }
    public int Position { get; set; }
    public double Laenge { get; set; }
    public double Breite { get; set; }
    public double Hoehe { get; set; }
    /// <summary>
    /// There are five options of each kind, boolean, numeric and string. NumOption5 is declared
    /// after the string options, apart from NumOption1 to 4.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public string StrOption1 { get; set; }
    public string StrOption2 { get; set; }
    public string StrOption3 { get; set; }
    public string StrOption4 { get; set; }
    public string StrOption5 { get; set; }
    public decimal NumOption5 { get; set; }
    public bool Stuecklisten { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }
    public virtual ArtikelDb Artikel { get; set; }
}

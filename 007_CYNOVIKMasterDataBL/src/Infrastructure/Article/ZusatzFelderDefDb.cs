/*
 * Holds one definition record for a company: three labels (Bezeichnung1 to Bezeichnung3), several
 * integer settings (Folge, Typ, FeldTyp, FeldLaenge, FeldDezimal, Farbe and others), a few bool
 * flags, a Kode, grouping IDs, three notes and filter texts, plus the same audit columns as
 * ZusatzFelderDb. It has no behaviour of its own; values are read and written through
 * auto-properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;
/// <summary>
/// Implements the same four interfaces as ZusatzFelderDb, plus IEntityWithBezeichnung123.
/// </summary>
public class ZusatzFelderDefDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public          string                       ID              { get; set;}
    public          string                       FirmaID         { get; set;}
    public          string?                      Bezeichnung1    { get; set;}
    public          string?                      Bezeichnung2    { get; set;}
    public          string?                      Bezeichnung3    { get; set;}
    /// <summary>
    /// Folge and the other non-nullable int settings below default to 0, so an unset FeldLaenge or
    /// FeldDezimal reads as 0 rather than as missing.
    /// </summary>
    public          int                          Folge           { get; set;}
    public          int                          Typ             { get; set;}
    public          int                          FeldTyp         { get; set;}
    public          int                          FeldLaenge      { get; set;}
    public          int                          FeldDezimal     { get; set;}
    public          string?                      UpdateUser      { get; set;}
    public          string?                      CreateUser      { get; set;}
    public          long?                        UpdateCnt       { get; set;}
    public          System.DateTime?             ModifyDate      { get; set;}
    public          System.DateTime?             UpdateDate      { get; set;}
    public          System.DateTime?             CreateDate      { get; set;}
    public          string?                      FeldFieldspec   { get; set;}
    /// <summary>
    /// Inaktiv, GruppZusam and Kopieren are non-nullable bools, so each one reads false until it is
    /// set.
    /// </summary>
    public          bool                         Inaktiv         { get; set;}
    public          int                          Farbe           { get; set;}
    public          string?                      Kode            { get; set;}
    public          bool                         GruppZusam      { get; set;}
    public          string?                      ZusFeldGruppIDGrupp { get; set;}
    public          string?                      ZusFeldGruppIDTab { get; set;}
    public          int                          ZusFeldEingabeServiceApp { get; set;}
    public          bool                         Kopieren        { get; set;}
    public          int                          UebernahmeInFolgeDok { get; set;}
    /// <summary>
    /// The only nullable int in the class, so unlike FeldLaenge it can hold "no value" as null
    /// instead of 0.
    /// </summary>
    public          int?                         ZusFeldLaenge   { get; set;}
    public          string?                      Note1           { get; set;}
    public          string?                      Note2           { get; set;}
    public          string?                      Note3           { get; set;}
    public          string?                      FeldFieldspecFilter { get; set;}
    public          string?                      FeldFieldspecWhere { get; set;}
}

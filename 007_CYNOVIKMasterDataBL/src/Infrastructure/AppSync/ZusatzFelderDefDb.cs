/*
 * An entity for an additional-field definition. It holds labels, order, type, field type, length
 * and decimals, a code, grouping references, copy and hand-over settings, notes and field-spec
 * texts, plus audit fields. ZusatzFelderDefDbConfiguration maps it to ZUSATZFELDERDEF.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync;

public class ZusatzFelderDefDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public int Folge { get; set; }
    public int Typ { get; set; }
    public int FeldTyp { get; set; }
    /// <summary>
    /// FeldLaenge and FeldDezimal are non-nullable, whereas ZusFeldLaenge below is an int? that may
    /// be null.
    /// </summary>
    public int FeldLaenge { get; set; }
    public int FeldDezimal { get; set; }
    public string UpdateUser { get; set; }
    public string CreateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }
    public string FeldFieldspec { get; set; }
    public bool Inaktiv { get; set; }
    public int Farbe { get; set; }
    public string Kode { get; set; }
    public bool GruppZusam { get; set; }
    /// <summary>
    /// Both group references are stored as 14-character Char values, the same width used for IDs.
    /// </summary>
    public string ZusFeldGruppIDGrupp { get; set; }
    public string ZusFeldGruppIDTab { get; set; }
    public int ZusFeldEingabeServiceApp { get; set; }
    public bool Kopieren { get; set; }
    public int UebernahmeInFolgeDok { get; set; }
    public int? ZusFeldLaenge { get; set; }
    public string Note1 { get; set; }
    public string Note2 { get; set; }
    public string Note3 { get; set; }
    /// <summary>
    /// Filter is mapped to a Clob and Where to Varchar2(4000), so only Where has a length limit.
    /// </summary>
    public string FeldFieldspecFilter { get; set; }
    public string FeldFieldspecWhere { get; set; }
}

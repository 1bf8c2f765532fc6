/*
 * Holds one flattened row as plain auto-properties with no logic of their own. It has a long run
 * of string identifier columns and value slots in four types (string, decimal, nullable DateTime
 * and bool), each repeated as one base slot plus ten numbered slots. It also has three numbered
 * description and note strings and creation and update audit columns. Nothing in the class fills
 * or checks values, so whatever builds an instance sets them, and an unset property keeps its CLR
 * default or the null from its initializer.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Views;

/// <summary>
/// Each non-nullable string is initialized with null!, which only silences the compiler's nullable
/// warning. A freshly constructed instance holds null in every such property until a value is
/// assigned, so code that creates one by hand must set each string it later reads.
/// </summary>
public class ViewZusatzfelderDb
{
    public string Kzusadrid { get; set; } = null!;
    public string Zusfeldid { get; set; } = null!;
    public string Firmaid { get; set; } = null!;
    public string Zusfelddefid { get; set; } = null!;
    public string Kunid { get; set; } = null!;
    public string Liefid { get; set; } = null!;
    public string Artid { get; set; } = null!;
    public string Dokid { get; set; } = null!;
    public string Prjid { get; set; } = null!;
    public string Mitarbid { get; set; } = null!;
    public string Korradrid { get; set; } = null!;
    public string Snid { get; set; } = null!;
    public string Smvertrid { get; set; } = null!;
    public string Lgid { get; set; } = null!;
    public string Lgbewid { get; set; } = null!;
    public string Bnkktoid { get; set; } = null!;
    /// <summary>
    /// Plain int, decimal and bool properties cannot hold null, so an unset one reads as 0, 0m or
    /// false, indistinguishable from a stored zero or false.
    /// </summary>
    public int Zusfeldposition { get; set; }
    /// <summary>
    /// The next four properties form one value slot in four types, and the same pattern repeats
    /// below with the numbered zus1 to zus10 suffixes.
    /// </summary>
    public string Zusfeldzeichen { get; set; } = null!;
    public decimal Zusfeldzahl { get; set; }
    /// <summary>
    /// Only the date member of each slot is nullable, so an unset date reads as null while an unset
    /// number or flag reads as 0 or false.
    /// </summary>
    public DateTime? Zusfelddatum { get; set; }
    public bool Zusfeldlogisch { get; set; }
    /// <summary>
    /// The suffixes 1 to 3 here and on the note strings form three parallel sets.
    /// Zusfelddefbezeichnung and Zusfelddefnote further down carry no suffix and are separate
    /// properties that this class does not link to these.
    /// </summary>
    public string Zusfelddefbezeichnung1 { get; set; } = null!;
    public string Zusfelddefbezeichnung2 { get; set; } = null!;
    public string Zusfelddefbezeichnung3 { get; set; } = null!;
    public string Zusfelddefnote1 { get; set; } = null!;
    public string Zusfelddefnote2 { get; set; } = null!;
    public string Zusfelddefnote3 { get; set; } = null!;
    public int Zusfelddeffolge { get; set; }
    public int Zusfelddeftyp { get; set; }
    public int Zusfelddeffeldtyp { get; set; }
    public int Zusfelddeffeldlaenge { get; set; }
    public bool Zusfelddeffelddezimal { get; set; }
    /// <summary>
    /// Unlike the other strings, the two user columns are declared nullable, so the null!
    /// initializer has no effect on them: they start as null and may stay null.
    /// </summary>
    public string? Updateuser { get; set; } = null!;
    public string? Createuser { get; set; } = null!;
    /// <summary>
    /// The counter and the three timestamps are nullable, so an instance that never had them set
    /// reports null rather than 0 or DateTime.MinValue.
    /// </summary>
    public long? Updatecnt { get; set; }
    public DateTime? Modifydate { get; set; }
    public DateTime? Updatedate { get; set; }
    public DateTime? Createdate { get; set; }
    public string Zusfelddefbezeichnung { get; set; } = null!;
    public string Zusfelddefnote { get; set; } = null!;
    public string Sprid { get; set; } = null!;
    public string Vertrid { get; set; } = null!;
    public string Firmengrpid { get; set; } = null!;
    public string Kmpid { get; set; } = null!;
    public string Kmpadrid { get; set; } = null!;
    public string Rscid { get; set; } = null!;
    public string Zusfelddeffeldfieldspec { get; set; } = null!;
    public string Lzusadrid { get; set; } = null!;
    public string Fraid { get; set; } = null!;
    public string Lgbid { get; set; } = null!;
    public string Kontaktid { get; set; } = null!;
    public string Wdbid { get; set; } = null!;
    public string Artkalkid { get; set; } = null!;
    public string Anlid { get; set; } = null!;
    public string Kontoid { get; set; } = null!;
    public string Zusfeldfkid { get; set; } = null!;
    public string Buchungid { get; set; } = null!;
    /// <summary>
    /// These are ten numbered string slots, each a separate property. Code that handles them by
    /// number has to name each property or use reflection.
    /// </summary>
    public string Zusfeldzeichenzus1 { get; set; } = null!;
    public string Zusfeldzeichenzus2 { get; set; } = null!;
    public string Zusfeldzeichenzus3 { get; set; } = null!;
    public string Zusfeldzeichenzus4 { get; set; } = null!;
    public string Zusfeldzeichenzus5 { get; set; } = null!;
    public string Zusfeldzeichenzus6 { get; set; } = null!;
    public string Zusfeldzeichenzus7 { get; set; } = null!;
    public string Zusfeldzeichenzus8 { get; set; } = null!;
    public string Zusfeldzeichenzus9 { get; set; } = null!;
    public string Zusfeldzeichenzus10 { get; set; } = null!;
    /// <summary>
    /// The ten numbered decimal slots start as 0m when unset.
    /// </summary>
    public decimal Zusfeldzahlzus1 { get; set; }
    public decimal Zusfeldzahlzus2 { get; set; }
    public decimal Zusfeldzahlzus3 { get; set; }
    public decimal Zusfeldzahlzus4 { get; set; }
    public decimal Zusfeldzahlzus5 { get; set; }
    public decimal Zusfeldzahlzus6 { get; set; }
    public decimal Zusfeldzahlzus7 { get; set; }
    public decimal Zusfeldzahlzus8 { get; set; }
    public decimal Zusfeldzahlzus9 { get; set; }
    public decimal Zusfeldzahlzus10 { get; set; }
    /// <summary>
    /// The ten numbered date slots start as null, so an unset date stays distinguishable from any
    /// real date, which the decimal and bool slots cannot express.
    /// </summary>
    public DateTime? Zusfelddatumzus1 { get; set; }
    public DateTime? Zusfelddatumzus2 { get; set; }
    public DateTime? Zusfelddatumzus3 { get; set; }
    public DateTime? Zusfelddatumzus4 { get; set; }
    public DateTime? Zusfelddatumzus5 { get; set; }
    public DateTime? Zusfelddatumzus6 { get; set; }
    public DateTime? Zusfelddatumzus7 { get; set; }
    public DateTime? Zusfelddatumzus8 { get; set; }
    public DateTime? Zusfelddatumzus9 { get; set; }
    public DateTime? Zusfelddatumzus10 { get; set; }
    /// <summary>
    /// The ten numbered bool slots start as false.
    /// </summary>
    public bool Zusfeldlogischzus1 { get; set; }
    public bool Zusfeldlogischzus2 { get; set; }
    public bool Zusfeldlogischzus3 { get; set; }
    public bool Zusfeldlogischzus4 { get; set; }
    public bool Zusfeldlogischzus5 { get; set; }
    public bool Zusfeldlogischzus6 { get; set; }
    public bool Zusfeldlogischzus7 { get; set; }
    public bool Zusfeldlogischzus8 { get; set; }
    public bool Zusfeldlogischzus9 { get; set; }
    public bool Zusfeldlogischzus10 { get; set; }
    public string Zusfeldzeichengross { get; set; } = null!;
    public string Qkid { get; set; } = null!;
    public string Stuid { get; set; } = null!;
    public string Koeid { get; set; } = null!;
    public string Angbewid { get; set; } = null!;
    public string Aufbewid { get; set; } = null!;
    public string Vklfsbewid { get; set; } = null!;
    public string Vkrecbewid { get; set; } = null!;
    public string Kassbewid { get; set; } = null!;
    public string Klaid { get; set; } = null!;
    public string Raufid { get; set; } = null!;
    public string Rbestid { get; set; } = null!;
    public string Mwstid { get; set; } = null!;
    public string Prodid { get; set; } = null!;
    public string Zusfelddefkode { get; set; } = null!;
    public string Landid { get; set; } = null!;
    public string Zartid { get; set; } = null!;
    public string Vktransportid { get; set; } = null!;
    public string Depotid { get; set; } = null!;
    public string Versmittelid { get; set; } = null!;
    public string Versartid { get; set; } = null!;
    public string Arbschrittid { get; set; } = null!;
    public string Zusfeldgruppidgrupp { get; set; } = null!;
    public string Zusfeldgruppidtab { get; set; } = null!;
    public string Pspdetid { get; set; } = null!;
    public string Liefbedid { get; set; } = null!;
    public string Temreportdatkode { get; set; } = null!;
    public string Zusfeldgruppkodetab { get; set; } = null!;
    public string Zusfeldgruppierung { get; set; } = null!;
    public string Stplid { get; set; } = null!;
    /// <summary>
    /// Zusfeldeingabeserviceapp is an int rather than a bool, so it can hold more than two values,
    /// and it is 0 when unset.
    /// </summary>
    public int Zusfeldeingabeserviceapp { get; set; }
    public string Vertrkunprid { get; set; } = null!;
    public string Pspversid { get; set; } = null!;
    public string Herstellid { get; set; } = null!;
    public string Buchschabid { get; set; } = null!;
    public string Maspbewid { get; set; } = null!;
    public string Regid { get; set; } = null!;
    public string Adrid { get; set; } = null!;
    public string Ektransportid { get; set; } = null!;
    public string Callid { get; set; } = null!;
    /// <summary>
    /// Zusfelddefkopieren is a non-nullable bool and starts as false.
    /// </summary>
    public bool Zusfelddefkopieren { get; set; }
    public string Abschlagzid { get; set; } = null!;
    public string Kladefid { get; set; } = null!;
    public string Anfbewid { get; set; } = null!;
    public string Bestbewid { get; set; } = null!;
    public string Eklfsbewid { get; set; } = null!;
    public string Ekrecbewid { get; set; } = null!;
    public string Vkchnid { get; set; } = null!;
    public string Vpkid { get; set; } = null!;
    public string Aktid { get; set; } = null!;
    public string Teamid { get; set; } = null!;
    public string Tourid { get; set; } = null!;
    public string Fakschabid { get; set; } = null!;
    public string Smfakartid { get; set; } = null!;
    public string Dokzustandid { get; set; } = null!;
    public string Smzustandid { get; set; } = null!;
    public string Outtid { get; set; } = null!;
    public string Angstuid { get; set; } = null!;
    public string Aufstuid { get; set; } = null!;
    public string Vklfsstuid { get; set; } = null!;
    public string Vkrecstuid { get; set; } = null!;
    public string Kassstuid { get; set; } = null!;
    /// <summary>
    /// The two strings that follow share Zusfelddeffeldfieldspec as a name prefix but are
    /// independent properties, and the class does not tie their values together.
    /// </summary>
    public string Zusfelddeffeldfieldspecfilter { get; set; } = null!;
    public string Zusfelddeffeldfieldspecwhere { get; set; } = null!;
    public string Artmerkwertid { get; set; } = null!;
    public string Jobid { get; set; } = null!;
    public string Prjartid { get; set; } = null!;
    public string Lagerbewid { get; set; } = null!;
    public string Lagerid { get; set; } = null!;
    /// <summary>
    /// Like the other identifier strings, Massid is non-nullable in its declaration but starts as
    /// null.
    /// </summary>
    public string Massid { get; set; } = null!;
}

// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackProduktion.
namespace Devart.Data.Oracle.Server.Packages;

internal static class PackProduktion
{
    /// <summary>
    /// The type under which a part list keeps its description in TEXTE (no caller names one).
    /// </summary>
    private const int StuTextTyp = 0;

    /// <summary>
    /// Creates a part list of the article (STUECKLISTEN): the article's next variant (the main
    /// variant when it has none yet), quantity 1, the unit p_Massid (else the article's), and the
    /// German and Italian descriptions as its text (TEXTE, languages "DE " and "IT "). Gives the
    /// new id; an unknown article is refused through p_Errorstring.
    /// </summary>
    public static string? Createstu(ServerConnection session, string? p_Firmaid, string? p_Artid, string? p_Massid, string? p_Beschr_De,
        string? p_Beschr_It, ref string? p_Errorstring, ref string? p_Warningstring, decimal? p_Commit)
    {
        string A(string property) => Schema.Column("ARTIKEL", property);
        string S(string property) => Schema.Column("STUECKLISTEN", property);
        string T(string property) => Schema.Column("TEXTE", property);

        var article = session.Query($"""SELECT "{A("MassID")}" FROM ARTIKEL WHERE "{A("ID")}" = $1 AND "{A("FirmaID")}" = $2""", p_Artid, p_Firmaid).FirstOrDefault();
        if (article == null)
        {
            p_Errorstring = $"Article {p_Artid} not found";
            return null;
        }
        var variant = session.Query($"""SELECT MAX("{S("Variante")}") FROM STUECKLISTEN WHERE "{S("ArtID")}" = $1""", p_Artid)[0][0];

        string? textId = null;
        foreach (var (language, text) in new[] { ("DE ", p_Beschr_De), ("IT ", p_Beschr_It) }.Where(q => !string.IsNullOrWhiteSpace(q.Item2)))
        {
            textId ??= (string?)session.Query("SELECT $1 || SEQ_VO('TEXTE')", p_Firmaid)[0][0];
            Insert(session, "TEXTE", new()
            {
                [T("ID")] = textId, [T("FirmaID")] = p_Firmaid, [T("Typ")] = StuTextTyp, [T("SprID")] = language, [T("Text")] = text,
                [T("CreateDate")] = Now(session), [T("CreateUser")] = session.ClientInfo,
            });
        }

        var id = (string?)session.Query("SELECT $1 || SEQ_VO('STUECKLISTEN')", p_Firmaid)[0][0];
        Insert(session, "STUECKLISTEN", new()
        {
            [S("ID")] = id, [S("FirmaID")] = p_Firmaid, [S("ArtID")] = p_Artid,
            [S("Variante")] = variant == null ? 1 : Convert.ToInt64(variant) + 1, [S("HauptVariante")] = variant == null,
            [S("TxtID")] = textId, [S("Menge")] = 1, [S("MassID")] = string.IsNullOrWhiteSpace(p_Massid) ? article[0] : p_Massid,
            [S("CreateDate")] = Now(session), [S("CreateUser")] = session.ClientInfo,
        });
        return id;
    }

    /// <summary>
    /// Adds a component to the part list p_Stuid (STUECKLISTENDETAIL): the article in the unit
    /// p_Massid (else the article's), the quantity and its kind, the order as its position, the
    /// part list's variant and quantity factor 1. Gives the new id; an unknown part list or article
    /// is refused through p_Errorstring.
    /// </summary>
    public static string? Createstudet(ServerConnection session, string? p_Firmaid, string? p_Stuid, string? p_Artid, string? p_Massid,
        decimal? p_Studetmenge, decimal? p_Studetmengeart, decimal? p_Studetreihenfolge, ref string? p_Errorstring, ref string? p_Warningstring,
        decimal? p_Commit)
    {
        string A(string property) => Schema.Column("ARTIKEL", property);
        string S(string property) => Schema.Column("STUECKLISTEN", property);
        string D(string property) => Schema.Column("STUECKLISTENDETAIL", property);

        var partList = session.Query($"""SELECT "{S("Variante")}" FROM STUECKLISTEN WHERE "{S("ID")}" = $1""", p_Stuid).FirstOrDefault();
        if (partList == null)
        {
            p_Errorstring = $"Part list {p_Stuid} not found";
            return null;
        }
        var article = session.Query($"""SELECT "{A("MassID")}" FROM ARTIKEL WHERE "{A("ID")}" = $1 AND "{A("FirmaID")}" = $2""", p_Artid, p_Firmaid).FirstOrDefault();
        if (article == null)
        {
            p_Errorstring = $"Article {p_Artid} not found";
            return null;
        }

        var id = (string?)session.Query("SELECT $1 || SEQ_VO('STUECKLISTENDETAIL')", p_Firmaid)[0][0];
        Insert(session, "STUECKLISTENDETAIL", new()
        {
            [D("ID")] = id, [D("FirmaID")] = p_Firmaid, [D("StuID")] = p_Stuid, [D("StuVariante")] = partList[0],
            [D("Position")] = (long)(p_Studetreihenfolge ?? 0), [D("Reihenfolge")] = (long)(p_Studetreihenfolge ?? 0),
            [D("ArtID")] = p_Artid, [D("MassID")] = string.IsNullOrWhiteSpace(p_Massid) ? article[0] : p_Massid,
            [D("Menge")] = p_Studetmenge ?? 0, [D("MengeArt")] = (long)(p_Studetmengeart ?? 0), [D("MengeFaktor")] = 1m,
            [D("CreateDate")] = Now(session), [D("CreateUser")] = session.ClientInfo,
        });
        return id;
    }

    private static object? Now(ServerConnection session) => session.Query("SELECT datetime('now','localtime')")[0][0];

    /// <summary>
    /// Inserts a row with the given column values; every other NOT NULL column of the table gets
    /// 0, as the server's column defaults give.
    /// </summary>
    private static void Insert(ServerConnection session, string table, Dictionary<string, object?> given)
    {
        var values = new Dictionary<string, object?>(given, StringComparer.OrdinalIgnoreCase);
        foreach (var row in session.Query("SELECT name FROM pragma_table_info($1) WHERE \"notnull\" = 1 AND dflt_value IS NULL", table))
        {
            values.TryAdd((string)row[0]!, 0);
        }
        session.Run($"INSERT INTO {table} ({string.Join(", ", values.Keys.Select(q => $"\"{q}\""))}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + (i + 1)))})",
            values.Values.ToArray());
    }
}

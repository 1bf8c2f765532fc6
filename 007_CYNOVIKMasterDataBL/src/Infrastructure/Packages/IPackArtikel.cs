/*
 * Declares asynchronous methods that each take a caller-supplied
 * Microsoft.EntityFrameworkCore.DbContext as their first argument. Many members form families that
 * share a parameter list and differ by one or two parameters or by one element of a returned
 * tuple, such as the Getartlagsummen, Getvalueartikel4mov and Getvaluekonto groups. Scalar results
 * are mostly nullable, so callers must handle null. Every tuple result is named except
 * Getvalueartikel4mov2Async's, and within a family the same name can sit at different positions.
 * The interface holds no state and fixes no call order.
 */
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
	public interface IPackArtikel
	{
		/// <summary>
		/// Returns int?, so callers must handle a null result.
		/// </summary>
		Task<int?> GetartklacolorAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Kladefid);

		/// <summary>
		/// CreateartlagersummensatzAsync and UpdateartlagersummenresmengeAsync share p_Firmaid,
		/// p_Artid, p_Depotid and p_Artlagerbjahr. The update also takes p_Artmatrixid, a quantity
		/// and p_Type.
		/// </summary>
		Task CreateartlagersummensatzAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Depotid,
			string p_Artlagerbjahr);

		/// <summary>
		/// p_Artlagerreserviertemenge is double while p_Type is decimal. A decimal quantity
		/// therefore needs an explicit cast before the call, which can lose digits beyond double's
		/// roughly 15–17 significant ones.
		/// </summary>
		Task UpdateartlagersummenresmengeAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Artlagerbjahr,
			double p_Artlagerreserviertemenge,
			decimal p_Type);

		Task<decimal?> ResetlagerartikelAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid);

		/// <summary>
		/// Takes only the context, so the caller cannot narrow its scope through parameters.
		/// </summary>
		Task ClearlagerdatenAsync(
			Microsoft.EntityFrameworkCore.DbContext context);

		/// <summary>
		/// All six Getartlagsummen methods take ids as strings, p_Artlagerjahr, p_Artlagermonat and
		/// p_Artlagerkw as ints, and a decimal p_Summenart last. Getartlagsummen21Async, 23, 1 and
		/// 3 also take p_Stplid after p_Artlagerstellplatz, while 22 and 2 omit it. Because 21 and
		/// 23 (and 1 and 3) have identical parameter lists, the compiler cannot catch a call to the
		/// wrong one.
		/// </summary>
		Task<decimal?> Getartlagsummen21Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart);

		/// <summary>
		/// Has no p_Stplid, so its int arguments start one position earlier than in
		/// Getartlagsummen21Async. A positional caller switching between the two must drop that
		/// string, not one of the ints.
		/// </summary>
		Task<decimal?> Getartlagsummen22Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart);

		Task<decimal?> Getartlagsummen23Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart);

		/// <summary>
		/// Has the same parameter list as Getartlagsummen3Async, Getartlagsummen21Async and
		/// Getartlagsummen23Async; only the method name tells them apart.
		/// </summary>
		Task<decimal?> Getartlagsummen1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart);

		Task<decimal?> Getartlagsummen2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart);

		Task<decimal?> Getartlagsummen3Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Depotid,
			string p_Firmaid,
			string p_Artlagerbjahr,
			string p_Artlagerstellplatz,
			string p_Stplid,
			int p_Artlagerjahr,
			int p_Artlagermonat,
			int p_Artlagerkw,
			decimal p_Summenart);

		/// <summary>
		/// p_Gewicht is double, unlike most quantities in this interface, so a decimal value needs
		/// an explicit cast.
		/// </summary>
		Task UpdateartikelgewichtAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Massid,
			double p_Gewicht);

		/// <summary>
		/// Takes only Cartid and Cmassid, with no p_Firmaid or Cfirmaid parameter, unlike
		/// GethauptmasseinheitmengeAsync and its siblings.
		/// </summary>
		Task<decimal?> GetartikelmassgewichtnettoAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cartid,
			string Cmassid);

		/// <summary>
		/// Artikeltexte_Gettext_NohtmlAsync has the same parameters minus the trailing Lnohtml.
		/// Lnohtml is bool?, so null is a third value a caller can pass besides true and false.
		/// </summary>
		Task<string> Artikeltexte_GettextAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cartid,
			int Narttxtnummer,
			string Csprid,
			string Cspriddef,
			string Cfirmaid,
			bool? Lnohtml);

		Task<string> Artikeltexte_Gettext_NohtmlAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cartid,
			int Narttxtnummer,
			string Csprid,
			string Cspriddef,
			string Cfirmaid);

		/// <summary>
		/// GethauptmasseinheitmengeAsync, GethauptmasseinheitbetragAsync, GetmasseinheitmengeAsync
		/// and GetmasseinheitbetragAsync all take (p_Firmaid, p_Artid, p_Massid, decimal). Only the
		/// name tells them apart, so calling the wrong one still compiles.
		/// </summary>
		Task<decimal?> GethauptmasseinheitmengeAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Menge);

		Task<decimal?> GethauptmasseinheitbetragAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Betrag);

		Task<decimal?> GetmasseinheitmengeAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Menge);

		Task<decimal?> GetmasseinheitbetragAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massid,
			decimal p_Betrag);

		/// <summary>
		/// ConvertmengeAsync and ConvertbetragAsync take a source and then a target unit id, both
		/// strings, so swapping p_Massidfrom and p_Massidto still compiles.
		/// </summary>
		Task<decimal?> ConvertmengeAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massidfrom,
			string p_Massidto,
			decimal p_Menge);

		Task<decimal?> ConvertbetragAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Massidfrom,
			string p_Massidto,
			decimal p_Betrag);

		/// <summary>
		/// Wert is a required decimal while Art is decimal? and may be passed as null.
		/// </summary>
		Task<decimal?> RundungmasseinheitAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			decimal Wert,
			string Cmassid,
			decimal? Art);

		/// <summary>
		/// Takes Npreisebenefrom and Npreisebeneto as an int pair, with Nmitstaffel and Nallepreise
		/// also as ints. It returns int?, so a null result is distinct from every number.
		/// </summary>
		Task<int?> CheckpreisAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cartid,
			string Cwaehrid,
			string Cpreisschlid,
			int Npreisebenefrom,
			int Npreisebeneto,
			string Cpreisid,
			DateTime Dbezugdatum,
			string Cfirmaid,
			int Nmitstaffel,
			int Nallepreise);

		/// <summary>
		/// Extends the Artikeltexte_GettextAsync parameter set with p_Kunid and p_Liefid, but has
		/// no Lnohtml switch.
		/// </summary>
		Task<string> GetartikeltextAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			int p_Arttxtnummer,
			string p_Sprid,
			string p_Defaultsprid,
			string p_Firmaid,
			string p_Kunid,
			string p_Liefid);

		Task<decimal?> GetintraartbewegungAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid);

		/// <summary>
		/// Ndokart is a decimal here, as in the Getvaluekonto family, so int arguments convert to
		/// it implicitly.
		/// </summary>
		Task<string> GetkontoidatdeAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cmwstid,
			decimal Ndokart);

		Task<string> GetlieferantbezeichnungAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Liefid,
			string p_Firmaid);

		/// <summary>
		/// GetbewgewichtnettoAsync and GetbewvolumenAsync take the same three string parameters;
		/// only the method name tells them apart.
		/// </summary>
		Task<decimal?> GetbewgewichtnettoAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Massid,
			string p_Massidvpk1);

		Task<decimal?> GetbewvolumenAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Massid,
			string p_Massidvpk1);

		Task<decimal?> GeteinheitenverpackungAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Artmatrixid,
			string p_Massid,
			string p_Depotid);

		Task<string> GethauptlieferantidAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Firmaid);

		/// <summary>
		/// The three Getmwstid methods differ only in their inputs. Getmwstid2Async takes Cfirmaid
		/// and Cartid, and Getmwstid3Async adds Cartmwstid. Getmwstid1Async takes p_Firmaid and
		/// p_Artid plus seven further id strings.
		/// </summary>
		Task<string> Getmwstid3Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cartmwstid);

		/// <summary>
		/// Getvaluemwst2Async extends this with a decimal p_Dokart, p_Kunid and p_Liefid.
		/// </summary>
		Task<string> Getvaluemwst1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Stgrpid);

		Task<string> Getvaluemwst2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Stgrpid,
			decimal p_Dokart,
			string p_Kunid,
			string p_Liefid);

		Task<string> Getmwstid2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid);

		Task<string> Getmwstid1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Firmaid,
			string p_Artid,
			string p_Kunid,
			string p_Kunrechntraegerid,
			string p_Kzusadrid,
			string p_Projektkzusadrid,
			string p_Korradrid,
			string p_Regid,
			string p_Fakschabid);

		/// <summary>
		/// p_Dokart is nullable here, unlike the required decimal Ndokart elsewhere. The three
		/// p_Masskode strings share one type, so only their order tells them apart.
		/// </summary>
		Task<string> GetartmassidalternativfromkodeAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			decimal? p_Dokart,
			string p_Masskode1,
			string p_Masskode2,
			string p_Masskode3);

		Task<decimal?> GetartikelzusatzfeldnumAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Zusfelddefid);

		/// <summary>
		/// Unlike the Getvalue… methods after it, takes no p_Feld or p_Modus, only two ids,
		/// p_Default and p_Sprid.
		/// </summary>
		Task<string> GetvaluearteigwertAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Eigid,
			string p_Default,
			string p_Sprid);

		/// <summary>
		/// The Getvalue… lookups from here on share the tail p_Feld, decimal p_Modus, p_Default,
		/// p_Sprid. GetvalueartikelnummernAsync and GetvalueherstellerAsync drop p_Sprid, and
		/// GetvalueartikelmatrixAsync replaces p_Feld with p_Ebene.
		/// </summary>
		Task<string> GetvalueeigenschaftenAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Eigid,
			string p_Feld,
			decimal p_Modus,
			string p_Default,
			string p_Sprid);

		Task<string> GetvalueartikelAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Feld,
			decimal p_Modus,
			string p_Default,
			string p_Sprid);

		Task<string> GetvalueartikeleigenschaftenAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Feld,
			decimal p_Modus,
			string p_Default,
			string p_Sprid);

		/// <summary>
		/// p_Ebene and p_Modus are both decimal?, so either may be null. The other Getvalue…
		/// methods require a non-null p_Modus.
		/// </summary>
		Task<string> GetvalueartikelmatrixAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artmatrixid,
			decimal? p_Ebene,
			decimal? p_Modus,
			string p_Default,
			string p_Sprid);

		Task<string> GetvalueartikelnummernAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Artid,
			string p_Feld,
			decimal p_Modus,
			string p_Default);

		Task<string> GetvaluegefahrenklassenAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Gefahrid,
			string p_Feld,
			decimal p_Modus,
			string p_Default,
			string p_Sprid);

		Task<string> GetvalueherstellerAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Herstellid,
			string p_Feld,
			decimal p_Modus,
			string p_Default);

		Task<string> GetvalueintrastatgruppenAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string p_Intragrpid,
			string p_Feld,
			decimal p_Modus,
			string p_Default,
			string p_Sprid);

		/// <summary>
		/// Returns eleven named elements. Getvalueartikelmasseinheit1Async takes the same
		/// parameters but returns ten, without Ngewichtnetto, and annotates its two unit ids as
		/// string?. Every element after Ngewichteinheit therefore sits at a different position in
		/// the two tuples.
		/// </summary>
		Task<(string Cmassidvpk1, string Cmassidvpk2, int? Ngewichteinheit, double? Ngewichtnetto, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung)> Getvalueartikelmasseinheit2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cmassid,
			decimal Ndokart,
			string Csprid);

		Task<(string? Cmassidvpk1, string? Cmassidvpk2, int? Ngewichteinheit, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung)> Getvalueartikelmasseinheit1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cmassid,
			decimal Ndokart,
			string Csprid);

		/// <summary>
		/// Carttxtnumfeld is a string input here, and it is also the first element of the named
		/// Getvalueartikel4mov tuples.
		/// </summary>
		Task<(string Cartbezeichnung, string Cbeschreibung)> GetvalueartikelbeschrAsync(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			decimal Ndokart,
			string Carttxtnumfeld,
			string Csprid,
			string Ckorrsprid);

		/// <summary>
		/// Takes Cstgrpid before Carttxtnumfeld and returns 29 named elements.
		/// Getvalueartikel4mov3Async takes the same inputs without Cstgrpid and returns the
		/// identical tuple. Getvalueartikel4mov4Async drops Czktrid and Getvalueartikel4mov5Async
		/// drops Ngewichtnetto, each returning 28.
		/// </summary>
		Task<(string Carttxtnumfeld, string Cartkode, string Cartbezeichnung, string Cbeschreibung, string Cmassid, string Cmwstid, string Ckontoid, int? Nartsummenfeld, decimal? Nlizenz, string Cmassidexakt, string Cmassidvpk1, string Cmassidvpk2, int? Ngewichteinheit, double? Ngewichtnetto, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid, string Ckundegargrpid, string Cherstellergargrpid, string Clieferantgargrpid, string Cartnumnummer)> Getvalueartikel4mov1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			string Cwaehrid,
			decimal Ndokart,
			string Cdokdatum,
			string Csprid,
			string Ckorrsprid,
			string Cstgrpid,
			string Carttxtnumfeld);

		/// <summary>
		/// Its tuple has the same type sequence as Getvalueartikel4mov1Async's, except for eight
		/// leading strings instead of seven, giving 30 unnamed elements. From output9 on, each
		/// element sits one position later than its counterpart in Getvalueartikel4mov1Async.
		/// </summary>
		Task<(string output1, string output2, string output3, string output4, string output5, string output6, string output7, string output8, int? output9, decimal? output10, string output11, string output12, string output13, int? output14, double? output15, double? output16, double? output17, int? output18, decimal? output19, decimal? output20, decimal? output21, double? output22, string output23, string output24, string output25, string output26, string output27, string output28, string output29, string output30)> Getvalueartikel4mov2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			string Cwaehrid,
			decimal Ndokart,
			string Cdokdatum,
			string Csprid,
			string Ckorrsprid,
			string Cstgrpid,
			string Carttxtnumfeld);

		/// <summary>
		/// This overload adds a decimal Ndokwiederverkaeufer before Carttxtnumfeld. Eleven
		/// arguments after the context bind the previous overload and twelve bind this one, and
		/// both return the same 30-element tuple.
		/// </summary>
		Task<(string output1, string output2, string output3, string output4, string output5, string output6, string output7, string output8, int? output9, decimal? output10, string output11, string output12, string output13, int? output14, double? output15, double? output16, double? output17, int? output18, decimal? output19, decimal? output20, decimal? output21, double? output22, string output23, string output24, string output25, string output26, string output27, string output28, string output29, string output30)> Getvalueartikel4mov2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			string Cwaehrid,
			decimal Ndokart,
			string Cdokdatum,
			string Csprid,
			string Ckorrsprid,
			string Cstgrpid,
			decimal Ndokwiederverkaeufer,
			string Carttxtnumfeld);

		Task<(string Carttxtnumfeld, string Cartkode, string Cartbezeichnung, string Cbeschreibung, string Cmassid, string Cmwstid, string Ckontoid, int? Nartsummenfeld, decimal? Nlizenz, string Cmassidexakt, string Cmassidvpk1, string Cmassidvpk2, int? Ngewichteinheit, double? Ngewichtnetto, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid, string Ckundegargrpid, string Cherstellergargrpid, string Clieferantgargrpid, string Cartnumnummer)> Getvalueartikel4mov3Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			string Cwaehrid,
			decimal Ndokart,
			string Cdokdatum,
			string Csprid,
			string Ckorrsprid,
			string Carttxtnumfeld);

		/// <summary>
		/// Takes the same inputs as Getvalueartikel4mov3Async, but its tuple has no Czktrid.
		/// Ckundegargrpid and every element after it therefore sit one position earlier.
		/// </summary>
		Task<(string Carttxtnumfeld, string Cartkode, string Cartbezeichnung, string Cbeschreibung, string Cmassid, string Cmwstid, string Ckontoid, int? Nartsummenfeld, decimal? Nlizenz, string Cmassidexakt, string Cmassidvpk1, string Cmassidvpk2, int? Ngewichteinheit, double? Ngewichtnetto, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung, string Ckoaid, string Ckoeid, string Cvtsid, string Ckundegargrpid, string Cherstellergargrpid, string Clieferantgargrpid, string Cartnumnummer)> Getvalueartikel4mov4Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			string Cwaehrid,
			decimal Ndokart,
			string Cdokdatum,
			string Csprid,
			string Ckorrsprid,
			string Carttxtnumfeld);

		/// <summary>
		/// Its tuple lacks Ngewichtnetto, so from Ngewichttara on each element sits one position
		/// earlier than in Getvalueartikel4mov3Async's tuple.
		/// </summary>
		Task<(string Carttxtnumfeld, string Cartkode, string Cartbezeichnung, string Cbeschreibung, string Cmassid, string Cmwstid, string Ckontoid, int? Nartsummenfeld, decimal? Nlizenz, string Cmassidexakt, string Cmassidvpk1, string Cmassidvpk2, int? Ngewichteinheit, double? Ngewichttara, double? Ngewichtbrutto, int? Nvolumeneinheit, decimal? Nvolumen, decimal? Numrechnung, decimal? Numrechnung2, double? Neinheitenverpackung, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid, string Ckundegargrpid, string Cherstellergargrpid, string Clieferantgargrpid, string Cartnumnummer)> Getvalueartikel4mov5Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Ckunid,
			string Cliefid,
			string Cwaehrid,
			decimal Ndokart,
			string Cdokdatum,
			string Csprid,
			string Ckorrsprid,
			string Carttxtnumfeld);

		/// <summary>
		/// The six Getvaluekonto methods pair up by inputs: 1 and 2 take Cstgrpid and Cmwstid, 3
		/// and 4 take Cstgrpid only, and 5 and 6 take neither. Getvaluekonto2Async and
		/// Getvaluekonto4Async add Csktkontoid as their second element, while Getvaluekonto6Async
		/// drops Czktrid and returns four elements.
		/// </summary>
		Task<(string Ckontoid, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid)> Getvaluekonto1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cstgrpid,
			string Cmwstid,
			decimal Ndokart);

		Task<(string Ckontoid, string Csktkontoid, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid)> Getvaluekonto2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cstgrpid,
			string Cmwstid,
			decimal Ndokart);

		Task<(string Ckontoid, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid)> Getvaluekonto3Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cstgrpid,
			decimal Ndokart);

		Task<(string Ckontoid, string Csktkontoid, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid)> Getvaluekonto4Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cstgrpid,
			decimal Ndokart);

		Task<(string Ckontoid, string Ckoaid, string Ckoeid, string Cvtsid, string Czktrid)> Getvaluekonto5Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			decimal Ndokart);

		Task<(string Ckontoid, string Ckoaid, string Ckoeid, string Cvtsid)> Getvaluekonto6Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			decimal Ndokart);

		/// <summary>
		/// Getvaluekontoid1Async and Getvaluekontoid2Async each return a single string and take a
		/// decimal Ntyp last; only the first takes Cmwstid.
		/// </summary>
		Task<string> Getvaluekontoid1Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cstgrpid,
			string Cmwstid,
			decimal Ndokart,
			decimal Ntyp);

		Task<string> Getvaluekontoid2Async(
			Microsoft.EntityFrameworkCore.DbContext context,
			string Cfirmaid,
			string Cartid,
			string Cstgrpid,
			decimal Ndokart,
			decimal Ntyp);
	}
}

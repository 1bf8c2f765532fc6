/*
 * Wraps database procedures as async methods of the partial PackArtikel class. Each method asks
 * the caller's DbContext for a procedure object with GetProcedure<T>, runs its ExecuteAsync with
 * the method's arguments passed by name, and copies fields of the result into a string or a named
 * tuple. The methods read no fields of the class and none calls another, so a call depends only on
 * the context and arguments handed in. Exceptions from GetProcedure or ExecuteAsync are not caught
 * here and reach the caller. The lookups come in families that differ mainly in which inputs they
 * send and which result fields they return.
 */
using CYNOVIK.MasterData.DAL.Infrastructure;
using CYNOVIK.MasterData.Model.Infrastructure.Classes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackArtikel : IPackArtikel

{
    /// <summary>
    /// Single-value article lookup: the five p_ arguments go to the procedure unchanged, and the
    /// string comes back as Returnvalue. p_Default and p_Modus are not inspected or defaulted in
    /// C#, so any fallback behaviour is left to the procedure.
    /// </summary>
    public async Task<string> GetvalueartikelAsync(DbContext context, string p_Artid, string p_Feld, decimal p_Modus, string p_Default, string p_Sprid)
    {
        // The procedure object is requested from the passed context on every call, and the method
        // keeps no reference to it after returning.
        var proc = context.GetProcedure<PackArtikelGetvalueartikel>();
        // Named arguments bind each value to the procedure parameter of the same name, so their
        // order here does not matter. Renaming a parameter on the procedure type breaks
        // compilation at this call.
        var result = await proc.ExecuteAsync(p_Artid: p_Artid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default, p_Sprid: p_Sprid);
        // Only Returnvalue is read; any other field the result carries is dropped.
        return result.Returnvalue;
    }

    /// <summary>
    /// Movement lookup that sends eleven inputs and returns 29 article values. The values run from
    /// Carttext through the seven Cinfo fields and end with CexportANr. Every element is nullable,
    /// so each may come back null independently of the others.
    /// </summary>
    public async Task<(string? Carttext, string? Cartgtyid, string? Cstgrpid, string? Cmwstid, string? Ctxtnum,
        string? Cartcheck, string? Cdispomtyp, int? Ndispschwelle, decimal? Ngd, string? Cgdbasis, string? Cbundle,
        string? Cblankoprozent, int? Nanzkombmember, double? Ntaramasse, double? Nbtobmasse, double? Nnetmasse,
        int? Ngewinnstat, decimal? Nvk, decimal? Ngesp, decimal? Ntaraprozent, double? Ni, string? Cinfo1,
        string? Cinfo2, string? Cinfo3, string? Cinfo4, string? Cinfo5, string? Cinfo6, string? Cinfo7,
        string? CexportANr)> Getvalueartikel4mov1Async(DbContext context,
        string Cfirmaid, string Cartid, string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart,
        string Cdokdatum, string Csprid, string Ckorrsprid, string Cstgrpid, string Carttxtnumfeld)
    {
        // Each of the Getvalueartikel4mov variants uses its own procedure type. This one uses
        // PackArtikelGetvalueartikel4mov1.
        var proc = context.GetProcedure<PackArtikelGetvalueartikel4mov1>();
        // Cstgrpid is passed through from the caller here. Getvalueartikel4mov3, 4mov4 and 4mov5
        // do not take it as an input.
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Cwaehrid: Cwaehrid, Ndokart: Ndokart, Cdokdatum: Cdokdatum, Csprid: Csprid, Ckorrsprid: Ckorrsprid,
            Cstgrpid: Cstgrpid, Carttxtnumfeld: Carttxtnumfeld);
        // The tuple is built by position, so each value fills the element at the same place in the
        // declared return type. For example, result.CDispomtyp fills the element named Cdispomtyp.
        // Swapping neighbours of the same type, such as Ntaramasse, Nbtobmasse and Nnetmasse (all
        // double?) or Cinfo1 to Cinfo7, would still compile. The order here must therefore follow
        // the declaration exactly.
        return (result.Carttext, result.Cartgtyid, result.Cstgrpid, result.Cmwstid,
            result.Ctxtnum, result.Cartcheck, result.CDispomtyp, result.Ndispschwelle, result.Ngd,
            result.Cgdbasis, result.Cbundle, result.Cblankoprozent, result.Nanzkombmember, result.Ntaramasse,
            result.Nbtobmasse, result.Nnetmasse, result.Ngewinnstat, result.Nvk, result.Ngesp, result.Ntaraprozent,
            result.Ni, result.Cinfo1, result.Cinfo2, result.Cinfo3, result.Cinfo4, result.Cinfo5, result.Cinfo6,
            result.Cinfo7, result.CexportANr);
    }

    /// <summary>
    /// Same eleven inputs as Getvalueartikel4mov1Async, but it returns 30 values: Cartbez is
    /// inserted as the second element. Every later element sits one position further on than in the
    /// 4mov1 tuple.
    /// </summary>
    public async Task<(string? Carttext, string? Cartbez, string? Cartgtyid, string? Cstgrpid, string? Cmwstid,
        string? Ctxtnum, string? Cartcheck, string? CDispomtyp, int? Ndispschwelle, decimal? Ngd, string? Cgdbasis,
        string? Cbundle, string? Cblankoprozent, int? Nanzkombmember, double? Ntaramasse, double? Nbtobmasse,
        double? Nnetmasse, int? Ngewinnstat, decimal? Nvk, decimal? Ngesp, decimal? Ntaraprozent, double? Ni,
        string? Cinfo1, string? Cinfo2, string? Cinfo3, string? Cinfo4, string? Cinfo5, string? Cinfo6,
        string? Cinfo7, string? CexportANr)>
        Getvalueartikel4mov2Async(DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Cliefid,
            string Cwaehrid, decimal Ndokart, string Cdokdatum, string Csprid, string Ckorrsprid, string Cstgrpid,
            string Carttxtnumfeld)
    {
        // Runs PackArtikelGetvalueartikel4mov2. The overload further down with
        // Ndokwiederverkaeufer runs a different procedure type.
        var proc = context.GetProcedure<PackArtikelGetvalueartikel4mov2>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Cwaehrid: Cwaehrid, Ndokart: Ndokart, Cdokdatum: Cdokdatum, Csprid: Csprid, Ckorrsprid: Ckorrsprid,
            Cstgrpid: Cstgrpid, Carttxtnumfeld: Carttxtnumfeld);

        // Cartbez is read right after Carttext to match its place in the declared tuple.
        return (result.Carttext, result.Cartbez, result.Cartgtyid, result.Cstgrpid, result.Cmwstid,
            result.Ctxtnum, result.Cartcheck, result.CDispomtyp, result.Ndispschwelle, result.Ngd,
            result.Cgdbasis, result.Cbundle, result.Cblankoprozent, result.Nanzkombmember, result.Ntaramasse,
            result.Nbtobmasse, result.Nnetmasse, result.Ngewinnstat, result.Nvk, result.Ngesp, result.Ntaraprozent,
            result.Ni, result.Cinfo1, result.Cinfo2, result.Cinfo3, result.Cinfo4, result.Cinfo5, result.Cinfo6,
            result.Cinfo7, result.CexportANr);
    }

    /// <summary>
    /// Takes ten inputs, with no Cstgrpid. It returns the same 29 elements, in the same order, as
    /// Getvalueartikel4mov1Async.
    /// </summary>
    public async Task<(string? Carttext, string? Cartgtyid, string? Cstgrpid, string? Cmwstid, string? Ctxtnum,
        string? Cartcheck, string? CDispomtyp, int? Ndispschwelle, decimal? Ngd, string? Cgdbasis,
        string? Cbundle, string? Cblankoprozent, int? Nanzkombmember, double? Ntaramasse, double? Nbtobmasse,
        double? Nnetmasse, int? Ngewinnstat, decimal? Nvk, decimal? Ngesp, decimal? Ntaraprozent, double? Ni,
        string? Cinfo1, string? Cinfo2, string? Cinfo3, string? Cinfo4, string? Cinfo5, string? Cinfo6,
        string? Cinfo7, string? CexportANr)> Getvalueartikel4mov3Async(DbContext context,
        string Cfirmaid, string Cartid, string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart,
        string Cdokdatum, string Csprid, string Ckorrsprid, string Carttxtnumfeld)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikel4mov3>();
        // Because Cstgrpid is not a parameter, string.Empty is sent in its place, so the procedure
        // gets an empty string rather than null. The Cstgrpid in the returned tuple is read from
        // the result, not echoed from this input.
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Cwaehrid: Cwaehrid, Ndokart: Ndokart, Cdokdatum: Cdokdatum, Csprid: Csprid, Ckorrsprid: Ckorrsprid,
            Cstgrpid: string.Empty, Carttxtnumfeld: Carttxtnumfeld);
        // The order matches the 4mov1 tuple, so callers can switch between the two without
        // re-mapping positions.
        return (result.Carttext, result.Cartgtyid, result.Cstgrpid, result.Cmwstid,
            result.Ctxtnum, result.Cartcheck, result.CDispomtyp, result.Ndispschwelle, result.Ngd,
            result.Cgdbasis, result.Cbundle, result.Cblankoprozent, result.Nanzkombmember, result.Ntaramasse,
            result.Nbtobmasse, result.Nnetmasse, result.Ngewinnstat, result.Nvk, result.Ngesp, result.Ntaraprozent,
            result.Ni, result.Cinfo1, result.Cinfo2, result.Cinfo3, result.Cinfo4, result.Cinfo5, result.Cinfo6,
            result.Cinfo7, result.CexportANr);
    }


    /// <summary>
    /// Same ten inputs as Getvalueartikel4mov3Async. The tuple stops at Cinfo7 and has no
    /// CexportANr, which leaves 28 elements.
    /// </summary>
    public async Task<(string? Carttext, string? Cartgtyid, string? Cstgrpid, string? Cmwstid, string? Ctxtnum,
        string? Cartcheck, string? CDispomtyp, int? Ndispschwelle, decimal? Ngd, string? Cgdbasis, string? Cbundle,
        string? Cblankoprozent, int? Nanzkombmember, double? Ntaramasse, double? Nbtobmasse, double? Nnetmasse,
        int? Ngewinnstat, decimal? Nvk, decimal? Ngesp, decimal? Ntaraprozent, double? Ni, string? Cinfo1,
        string? Cinfo2, string? Cinfo3, string? Cinfo4, string? Cinfo5, string? Cinfo6, string? Cinfo7)>
        Getvalueartikel4mov4Async(DbContext context,
        string Cfirmaid, string Cartid, string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart,
        string Cdokdatum, string Csprid, string Ckorrsprid, string Carttxtnumfeld)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikel4mov4>();
        // As in 4mov3, the missing Cstgrpid input is replaced by string.Empty.
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Cwaehrid: Cwaehrid, Ndokart: Ndokart, Cdokdatum: Cdokdatum, Csprid: Csprid, Ckorrsprid: Ckorrsprid,
            Cstgrpid: string.Empty, Carttxtnumfeld: Carttxtnumfeld);

        // CexportANr is not read here, even if the result type has it, because the declared tuple
        // has no slot for it.
        return (result.Carttext, result.Cartgtyid, result.Cstgrpid, result.Cmwstid,
            result.Ctxtnum, result.Cartcheck, result.CDispomtyp, result.Ndispschwelle, result.Ngd,
            result.Cgdbasis, result.Cbundle, result.Cblankoprozent, result.Nanzkombmember, result.Ntaramasse,
            result.Nbtobmasse, result.Nnetmasse, result.Ngewinnstat, result.Nvk, result.Ngesp, result.Ntaraprozent,
            result.Ni, result.Cinfo1, result.Cinfo2, result.Cinfo3, result.Cinfo4, result.Cinfo5, result.Cinfo6,
            result.Cinfo7);
    }

    /// <summary>
    /// Ten inputs and 28 outputs, but here Ntaramasse is left out while CexportANr is kept. From
    /// Nbtobmasse onward every element sits one position earlier than in 4mov3. For example,
    /// Nbtobmasse is the 14th element here and the 15th there. Callers that read by position rather
    /// than by name must allow for this.
    /// </summary>
    public async Task<(string? Carttext, string? Cartgtyid, string? Cstgrpid, string? Cmwstid, string? Ctxtnum,
        string? Cartcheck, string? CDispomtyp, int? Ndispschwelle, decimal? Ngd, string? Cgdbasis, string? Cbundle,
        string? Cblankoprozent, int? Nanzkombmember, double? Nbtobmasse, double? Nnetmasse, int? Ngewinnstat,
        decimal? Nvk, decimal? Ngesp, decimal? Ntaraprozent, double? Ni, string? Cinfo1, string? Cinfo2,
        string? Cinfo3, string? Cinfo4, string? Cinfo5, string? Cinfo6, string? Cinfo7,
        string? CexportANr)> Getvalueartikel4mov5Async(DbContext context, string Cfirmaid,
        string Cartid, string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart, string Cdokdatum,
        string Csprid, string Ckorrsprid, string Carttxtnumfeld)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikel4mov5>();
        // string.Empty again stands in for the Cstgrpid that this method does not accept.
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Cwaehrid: Cwaehrid, Ndokart: Ndokart, Cdokdatum: Cdokdatum, Csprid: Csprid, Ckorrsprid: Ckorrsprid,
            Cstgrpid: string.Empty, Carttxtnumfeld: Carttxtnumfeld);

        // Nanzkombmember is followed directly by Nbtobmasse, matching the declared tuple that has
        // no Ntaramasse.
        return (result.Carttext, result.Cartgtyid, result.Cstgrpid, result.Cmwstid,
            result.Ctxtnum, result.Cartcheck, result.CDispomtyp, result.Ndispschwelle, result.Ngd,
            result.Cgdbasis, result.Cbundle, result.Cblankoprozent, result.Nanzkombmember, result.Nbtobmasse,
            result.Nnetmasse, result.Ngewinnstat, result.Nvk, result.Ngesp, result.Ntaraprozent, result.Ni,
            result.Cinfo1, result.Cinfo2, result.Cinfo3, result.Cinfo4, result.Cinfo5, result.Cinfo6,
            result.Cinfo7, result.CexportANr);
    }

    /// <summary>
    /// Overload of Getvalueartikel4mov2Async with an extra decimal, Ndokwiederverkaeufer, placed
    /// between Cstgrpid and Carttxtnumfeld. The compiler chooses it by argument count: twelve here
    /// against eleven. Its return shape is identical to the other overload.
    /// </summary>
    public async Task<(string? Carttext, string? Cartbez, string? Cartgtyid, string? Cstgrpid, string? Cmwstid,
        string? Ctxtnum, string? Cartcheck, string? CDispomtyp, int? Ndispschwelle, decimal? Ngd, string? Cgdbasis,
        string? Cbundle, string? Cblankoprozent, int? Nanzkombmember, double? Ntaramasse, double? Nbtobmasse,
        double? Nnetmasse, int? Ngewinnstat, decimal? Nvk, decimal? Ngesp, decimal? Ntaraprozent, double? Ni,
        string? Cinfo1, string? Cinfo2, string? Cinfo3, string? Cinfo4, string? Cinfo5, string? Cinfo6,
        string? Cinfo7, string? CexportANr)> Getvalueartikel4mov2Async(DbContext context, string Cfirmaid, string Cartid,
        string Ckunid, string Cliefid, string Cwaehrid, decimal Ndokart, string Cdokdatum, string Csprid,
        string Ckorrsprid, string Cstgrpid, decimal Ndokwiederverkaeufer, string Carttxtnumfeld)
    {
        // Unlike the eleven-argument overload, this runs PackArtikelGetvalueartikel4mov, not
        // PackArtikelGetvalueartikel4mov2. The two overloads can therefore return different data
        // for the same shared inputs.
        var proc = context.GetProcedure<PackArtikelGetvalueartikel4mov>();
        // Ndokwiederverkaeufer is the only input here that none of the other movement lookups in
        // this class sends.
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Cwaehrid: Cwaehrid, Ndokart: Ndokart, Cdokdatum: Cdokdatum, Csprid: Csprid, Ckorrsprid: Ckorrsprid,
            Cstgrpid: Cstgrpid, Ndokwiederverkaeufer: Ndokwiederverkaeufer, Carttxtnumfeld: Carttxtnumfeld);

        return (result.Carttext, result.Cartbez, result.Cartgtyid, result.Cstgrpid, result.Cmwstid,
            result.Ctxtnum, result.Cartcheck, result.CDispomtyp, result.Ndispschwelle, result.Ngd,
            result.Cgdbasis, result.Cbundle, result.Cblankoprozent, result.Nanzkombmember, result.Ntaramasse,
            result.Nbtobmasse, result.Nnetmasse, result.Ngewinnstat, result.Nvk, result.Ngesp, result.Ntaraprozent,
            result.Ni, result.Cinfo1, result.Cinfo2, result.Cinfo3, result.Cinfo4, result.Cinfo5, result.Cinfo6,
            result.Cinfo7, result.CexportANr);
    }

    /// <summary>
    /// Returns only Cfix and Cfixtitel. Unlike the movement lookups, it sends no Cwaehrid or
    /// Cdokdatum, but it does pass both Csprid and Ckorrsprid.
    /// </summary>
    public async Task<(string? Cfix, string? Cfixtitel)> GetvalueartikelbeschrAsync(
        DbContext context, string Cfirmaid, string Cartid, string Ckunid, string Cliefid,
        decimal Ndokart, string Carttxtnumfeld, string Csprid, string Ckorrsprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikelbeschr>();
        // Argument names must match the procedure's own parameter list, which here omits the
        // currency and date inputs.
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ckunid: Ckunid, Cliefid: Cliefid,
            Ndokart: Ndokart, Carttxtnumfeld: Carttxtnumfeld, Csprid: Csprid, Ckorrsprid: Ckorrsprid);
        // Both values are nullable and are returned exactly as the result holds them.
        return (result.Cfix, result.Cfixtitel);
    }

    /// <summary>
    /// Same five-argument shape as GetvalueartikelAsync, but it runs
    /// PackArtikelGetvalueartikeleigenschaften, so the same p_Feld can yield a different value
    /// here.
    /// </summary>
    public async Task<string> GetvalueartikeleigenschaftenAsync(DbContext context, string p_Artid, string p_Feld,
        decimal p_Modus, string p_Default, string p_Sprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikeleigenschaften>();
        var result = await proc.ExecuteAsync(p_Artid: p_Artid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default,
            p_Sprid: p_Sprid);
        // As in the other single-value lookups, only Returnvalue leaves the method.
        return result.Returnvalue;
    }

    /// <summary>
    /// Sends Cartid together with Cmassid, Ndokart and Csprid, and returns ten values. The numeric
    /// ones mix int?, double? and decimal?, so each needs its own null and type handling at the
    /// caller.
    /// </summary>
    public async Task<(string? Cmaebeinheit1, string? Cmaebeinheit1text, int? Neinheit1anzahlstellen, double? Ngu1,
        double? Ngu2, int? Neu2anzahlstellen, decimal? NvkEinh1, decimal? NpreisEinheit, decimal? NpreisMasse1text,
        double? Nmasse1anzahlstellen)> Getvalueartikelmasseinheit1Async(
        DbContext context, string Cfirmaid, string Cartid, string Cmassid, decimal Ndokart, string Csprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikelmasseinheit1>();
        var result =
            await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cmassid: Cmassid, Ndokart: Ndokart, Csprid: Csprid);
        // The positions of the numeric values must match the declaration. Ngu1 and Ngu2 are both
        // double? and would swap silently if written in the wrong order.
        return (result.Cmaebeinheit1, result.Cmaebeinheit1text, result.Neinheit1anzahlstellen,
            result.Ngu1, result.Ngu2, result.Neu2anzahlstellen, result.NvkEinh1, result.NpreisEinheit,
            result.NpreisMasse1text, result.Nmasse1anzahlstellen);
    }

    /// <summary>
    /// Same five inputs as Getvalueartikelmasseinheit1Async, but it returns eleven values. In place
    /// of Neu2anzahlstellen, NpreisEinheit and NpreisMasse1text, it gives Ngu3, Neu3anzahlstellen,
    /// NvkEinh2 and NvkEinh3.
    /// </summary>
    public async Task<(string? Cmaebeinheit1, string? Cmaebeinheit1text, int? Neinheit1anzahlstellen, double? Ngu1,
        double? Ngu2, double? Ngu3, int? Neu3anzahlstellen, decimal? NvkEinh1, decimal? NvkEinh2, decimal? NvkEinh3,
        double? Nmasse1anzahlstellen)> Getvalueartikelmasseinheit2Async(DbContext context, string Cfirmaid,
        string Cartid, string Cmassid, decimal Ndokart, string Csprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikelmasseinheit2>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cmassid: Cmassid, Ndokart: Ndokart,
            Csprid: Csprid);
        // The three NvkEinh values are all decimal? and must stay in the order 1, 2, 3 to land in
        // the matching elements.
        return (result.Cmaebeinheit1, result.Cmaebeinheit1text, result.Neinheit1anzahlstellen, result.Ngu1,
            result.Ngu2, result.Ngu3, result.Neu3anzahlstellen, result.NvkEinh1, result.NvkEinh2, result.NvkEinh3,
            result.Nmasse1anzahlstellen);
    }

    /// <summary>
    /// Here p_Ebene and p_Modus are nullable, unlike p_Modus in the other single-value lookups.
    /// They are handed on as they are, null included.
    /// </summary>
    public async Task<string> GetvalueartikelmatrixAsync(DbContext context, string p_Artmatrixid, decimal? p_Ebene,
        decimal? p_Modus, string p_Default, string p_Sprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikelmatrix>();
        var result = await proc.ExecuteAsync(p_Artmatrixid: p_Artmatrixid, p_Ebene: p_Ebene, p_Modus: p_Modus,
            p_Default: p_Default, p_Sprid: p_Sprid);
        return result.Returnvalue;
    }

    /// <summary>
    /// Takes no p_Sprid, so the procedure gets only four inputs.
    /// </summary>
    public async Task<string> GetvalueartikelnummernAsync(DbContext context, string p_Artid, string p_Feld, decimal p_Modus, string p_Default)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueartikelnummern>();
        var result = await proc.ExecuteAsync(p_Artid: p_Artid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default);
        return result.Returnvalue;
    }

    /// <summary>
    /// Same five-argument pattern, keyed by p_Eigid and run through
    /// PackArtikelGetvalueeigenschaften.
    /// </summary>
    public async Task<string> GetvalueeigenschaftenAsync(DbContext context, string p_Eigid, string p_Feld, decimal p_Modus, string p_Default,
        string p_Sprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueeigenschaften>();
        var result = await proc.ExecuteAsync(p_Eigid: p_Eigid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default,
            p_Sprid: p_Sprid);
        return result.Returnvalue;
    }

    /// <summary>
    /// Same five-argument pattern, keyed by p_Gefahrid and run through
    /// PackArtikelGetvaluegefahrenklassen.
    /// </summary>
    public async Task<string> GetvaluegefahrenklassenAsync(DbContext context, string p_Gefahrid, string p_Feld, decimal p_Modus, string p_Default,
        string p_Sprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluegefahrenklassen>();
        var result = await proc.ExecuteAsync(p_Gefahrid: p_Gefahrid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default,
            p_Sprid: p_Sprid);
        return result.Returnvalue;
    }


    /// <summary>
    /// Takes four inputs with no p_Sprid. It runs the procedure type PackArtikelGetvalueerzeuger,
    /// passing p_Herstellid as its key.
    /// </summary>
    public async Task<string> GetvalueherstellerAsync(DbContext context, string p_Herstellid, string p_Feld, decimal p_Modus, string p_Default)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueerzeuger>();
        var result = await proc.ExecuteAsync(p_Herstellid: p_Herstellid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default);
        return result.Returnvalue;
    }

    /// <summary>
    /// Same five-argument pattern, keyed by p_Intragrpid and run through
    /// PackArtikelGetvalueintrastatgruppen.
    /// </summary>
    public async Task<string> GetvalueintrastatgruppenAsync(DbContext context, string p_Intragrpid, string p_Feld, decimal p_Modus, string p_Default,
        string p_Sprid)
    {
        var proc = context.GetProcedure<PackArtikelGetvalueintrastatgruppen>();
        var result = await proc.ExecuteAsync(p_Intragrpid: p_Intragrpid, p_Feld: p_Feld, p_Modus: p_Modus, p_Default: p_Default,
            p_Sprid: p_Sprid);
        return result.Returnvalue;
    }

    /// <summary>
    /// Takes Cfirmaid, Cartid, Cstgrpid, Cmwstid and Ndokart, and returns five values. The four
    /// account strings come first and CItembez comes last.
    /// </summary>
    public async Task<(string? Csachkonto, string? Cbetraegesachkonto, string? Csachkonto2,
        string? Cbetraegesachkonto2, string? CItembez)> Getvaluekonto1Async(DbContext context, string Cfirmaid,
        string Cartid, string Cstgrpid, string Cmwstid, decimal Ndokart)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekonto1>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cstgrpid: Cstgrpid, Cmwstid: Cmwstid,
            Ndokart: Ndokart);
        return (result.Csachkonto, result.Cbetraegesachkonto, result.Csachkonto2, result.Cbetraegesachkonto2, result.CItembez);
    }

    /// <summary>
    /// Same inputs as Getvaluekonto1Async. CKontostr is inserted before CItembez, so CItembez moves
    /// from the fifth to the sixth element.
    /// </summary>
    public async Task<(string? Csachkonto, string? Cbetraegesachkonto, string? Csachkonto2, string? Cbetraegesachkonto2,
        string? CKontostr, string? CItembez)> Getvaluekonto2Async(DbContext context, string Cfirmaid,
            string Cartid, string Cstgrpid, string Cmwstid, decimal Ndokart)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekonto2>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cstgrpid: Cstgrpid, Cmwstid: Cmwstid,
            Ndokart: Ndokart);
        return (result.Csachkonto, result.Cbetraegesachkonto, result.Csachkonto2, result.Cbetraegesachkonto2,
            result.CKontostr, result.CItembez);
    }

    /// <summary>
    /// Drops the Cmwstid input but keeps the five-value result shape of Getvaluekonto1Async.
    /// </summary>
    public async Task<(string? Csachkonto, string? Cbetraegesachkonto, string? Csachkonto2, string? Cbetraegesachkonto2,
        string? CItembez)> Getvaluekonto3Async(DbContext context, string Cfirmaid, string Cartid, string Cstgrpid,
        decimal Ndokart)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekonto3>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cstgrpid: Cstgrpid, Ndokart: Ndokart);
        return (result.Csachkonto, result.Cbetraegesachkonto, result.Csachkonto2, result.Cbetraegesachkonto2,
            result.CItembez);
    }

    /// <summary>
    /// Same inputs as Getvaluekonto3Async. It appends CKtotxt after CItembez, giving six values.
    /// </summary>
    public async Task<(string? Csachkonto, string? Cbetraegesachkonto, string? Csachkonto2, string? Cbetraegesachkonto2,
        string? CItembez, string? CKtotxt)> Getvaluekonto4Async(DbContext context, string Cfirmaid, string Cartid,
        string Cstgrpid, decimal Ndokart)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekonto4>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cstgrpid: Cstgrpid, Ndokart: Ndokart);
        return (result.Csachkonto, result.Cbetraegesachkonto, result.Csachkonto2, result.Cbetraegesachkonto2,
            result.CItembez, result.CKtotxt);
    }

    /// <summary>
    /// Sends only Cfirmaid, Cartid and Ndokart, and returns the same five values as
    /// Getvaluekonto1Async.
    /// </summary>
    public async Task<(string? Csachkonto, string? Cbetraegesachkonto, string? Csachkonto2, string? Cbetraegesachkonto2,
        string? CItembez)> Getvaluekonto5Async(DbContext context, string Cfirmaid, string Cartid, decimal Ndokart)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekonto5>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ndokart: Ndokart);
        return (result.Csachkonto, result.Cbetraegesachkonto, result.Csachkonto2, result.Cbetraegesachkonto2,
            result.CItembez);
    }

    /// <summary>
    /// Same three inputs as Getvaluekonto5Async, but it returns four values. Cbetraegesachkonto2
    /// and CItembez are absent, and CKtotasttxt1 takes the fourth place.
    /// </summary>
    public async Task<(string? Csachkonto, string? Cbetraegesachkonto, string? Csachkonto2,
        string? CKtotasttxt1)> Getvaluekonto6Async(DbContext context, string Cfirmaid, string Cartid,
        decimal Ndokart)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekonto6>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Ndokart: Ndokart);
        return (result.Csachkonto, result.Cbetraegesachkonto, result.Csachkonto2,
            result.CKtotasttxt1);
    }

    /// <summary>
    /// Single-string account lookup. It takes the inputs of Getvaluekonto1Async plus Ntyp, and Ntyp
    /// is passed on without any check.
    /// </summary>
    public async Task<string> Getvaluekontoid1Async(DbContext context, string Cfirmaid, string Cartid, string Cstgrpid,
        string Cmwstid, decimal Ndokart, decimal Ntyp)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekontoid1>();
        var result =
            await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cstgrpid: Cstgrpid, Cmwstid: Cmwstid,
                Ndokart: Ndokart, Ntyp: Ntyp);
        return result.Returnvalue;
    }

    /// <summary>
    /// Like Getvaluekontoid1Async without Cmwstid: five inputs including Ntyp, and one string back.
    /// </summary>
    public async Task<string> Getvaluekontoid2Async(DbContext context, string Cfirmaid, string Cartid,
        string Cstgrpid, decimal Ndokart, decimal Ntyp)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluekontoid2>();
        var result = await proc.ExecuteAsync(Cfirmaid: Cfirmaid, Cartid: Cartid, Cstgrpid: Cstgrpid, Ndokart: Ndokart,
            Ntyp: Ntyp);
        return result.Returnvalue;
    }

    /// <summary>
    /// Sends only the article id and p_Stgrpid, and returns the procedure's Returnvalue.
    /// </summary>
    public async Task<string> Getvaluemwst1Async(DbContext context, string p_Artid, string p_Stgrpid)
    {
        var proc = context.GetProcedure<PackArtikelGetvaluemwst1>();
        var result = await proc.ExecuteAsync(p_Artid: p_Artid, p_Stgrpid: p_Stgrpid);
        return result.Returnvalue;
    }
}

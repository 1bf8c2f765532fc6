/*
 * Builds and runs a call to an Oracle package member over the DbContext's database connection.
 * Callers chain Add*Param calls to collect parameters in order and keep the OracleParameter handed
 * back for output, in-out and return values. They then await ExecuteAsync and read those values
 * afterwards, for example with the OracleParameterExtensions helpers. Before the call, the
 * generated block sets the session client info to the user ID given to the constructor.
 */
using System.Data;
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;

namespace JalraRo.Core.BL.EntityFrameworkCore;

public class EfCoreOraclePackageCall
{
    private readonly DbContext _Context;
    private readonly string _BenutzerID;

    private readonly string _Package;
    private readonly string _Method;
    private readonly List<OracleParameter> _Parameters = [];

    public EfCoreOraclePackageCall(string package, string method, DbContext context, string benutzerID)
    {
        _Method = method;
        _Package = package;
        // A null user ID is sent to SET_CLIENT_INFO as an empty string.
        _BenutzerID = benutzerID ?? "";
        _Context = context;
    }

    private OracleParameter AddParam(string name, OracleDbType type, int? size, ParameterDirection direction,
        object? value)
    {
        // Names longer than 30 characters are cut to their first 30, and the placeholder in the
        // generated SQL uses the stored, shortened name, so the two always match.
        if (name.Length > 30)
        {
            name = name.Substring(0, 30);
        }

        OracleParameter param;
        if (size.HasValue)
        {
            param = new OracleParameter(name, type, size.Value, value, direction);
        }
        else
        {
            param = new OracleParameter(name, type, value, direction);
        }

        // The return-value parameter goes to the front because ExecuteAsync only checks index 0 to
        // decide whether to emit an assignment. Parameters with other directions keep the order in
        // which they were added, and that order becomes the argument order of the call.
        if (direction == ParameterDirection.ReturnValue && _Parameters.Count > 0)
        {
            _Parameters.Insert(0, param);
        }
        else
        {
            _Parameters.Add(param);
        }

        return param;
    }

    public EfCoreOraclePackageCall AddInParam(string name, OracleDbType type, object? value)
    {
        return AddInParam(name, type, null, value);
    }

    public EfCoreOraclePackageCall AddInParam(string name, OracleDbType type, int? size, object? value)
    {
        AddParam(name, type, size, ParameterDirection.Input, value);
        return this;
    }

    public EfCoreOraclePackageCall AddReturnParam(OracleDbType type, out OracleParameter param)
    {
        // The name comes from the method, e.g. ret_val_CALC, and AddParam may shorten it.
        var name = "ret_val_" + _Method;

        param = AddParam(name, type, null, ParameterDirection.ReturnValue, null);
        return this;
    }

    public EfCoreOraclePackageCall AddOutParam(string name, OracleDbType type, out OracleParameter param)
    {
        param = AddParam(name, type, null, ParameterDirection.Output, null);
        return this;
    }

    public EfCoreOraclePackageCall AddInOutParam(string name, OracleDbType type, object? value, out OracleParameter param)
    {
        return AddInOutParam(name, type, null, value, out param);
    }

    public EfCoreOraclePackageCall AddInOutParam(string name, OracleDbType type, int? size, object? value,
        out OracleParameter param)
    {
        param = AddParam(name, type, size, ParameterDirection.InputOutput, value);
        return this;
    }

    [Obsolete("Use ExecuteAsync instead of Execute")]
    public async Task Execute(CancellationToken cancellationToken = default)
    {
        await ExecuteAsync(cancellationToken);
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // Trace for package PKG, method CALC, a return parameter and input p_a: the SQL is begin
        // SET_CLIENT_INFO(:client_info_internal_param); :ret_val_CALC := PKG.CALC(:p_a); end.
        // Without a return parameter the assignment is left out, and the member is called as a
        // procedure.
        string retVal = _Parameters.Count > 0 &&
                        _Parameters[0].Direction == ParameterDirection.ReturnValue
            ? ":" + _Parameters[0].ParameterName + " := "
            : "";

        List<OracleParameter> benutzerParams =
        [
            new OracleParameter("client_info_internal_param", OracleDbType.VarChar, _BenutzerID, ParameterDirection.Input)
        ];

        var sql = $@"begin
   SYS.DBMS_APPLICATION_INFO.SET_CLIENT_INFO(:{benutzerParams[0].ParameterName}); 
   {retVal}{_Package}.{_Method}({string.Join(", ", _Parameters
            .Where(q => q.Direction != ParameterDirection.ReturnValue)
            .Select(q => ":" + q.ParameterName))});
end;";

        await _Context.Database.ExecuteSqlRawAsync(sql, benutzerParams.Union(_Parameters), cancellationToken);
    }
}

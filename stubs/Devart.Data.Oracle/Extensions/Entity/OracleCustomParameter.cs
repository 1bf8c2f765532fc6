// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): parameter set up by DbType.
namespace Devart.Data.Oracle.Extensions.Entity;

/// <summary>
/// A parameter typed by its DbType instead of an OracleDbType; otherwise an OracleParameter.
/// </summary>
public class OracleCustomParameter : OracleParameter
{
}

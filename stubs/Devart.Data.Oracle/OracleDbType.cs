// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): the Oracle types the project names.
namespace Devart.Data.Oracle;

/// <summary>
/// Oracle type of a parameter. The stand-in keeps it on the parameter; SQLite binds by value.
/// </summary>
public enum OracleDbType
{
    Boolean,
    Byte,
    Char,
    Clob,
    Date,
    DateTime,
    Decimal,
    Double,
    Float,
    Int,
    Int32,
    Integer,
    NChar,
    NClob,
    NumVarChar,
    Number,
    NVarChar,
    NVarChar2,
    NVarchar2,
    TimeStamp,
    VarChar,
    VarChar2,
    Varchar,
    Varchar2,
}

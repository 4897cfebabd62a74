/*
 * Names the types a parameter's value can take; INT and LONG are one value.
 */
namespace LinkManager
{
    /// <summary>
    /// パラメータの変数の型
    /// </summary>
    public enum ParamType
    {
        BYTE,
        SBYTE,
        SHORT,
        USHORT,
        CHAR,
        LONG,
        ULONG,
        EPLAPDAT,
        EPERRDAT,
        INT = LONG,     // LONGの別名(Int32)
    }
}

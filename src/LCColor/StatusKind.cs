/*
 * Four kinds of status message, with Ok as the default zero value.
 */
namespace LCColor
{
    // ---------------------------------------------------------------------- UI

    internal enum StatusKind
    {
        Ok,
        Warn,
        Error,
        Info,
    }
}

/*
 * Log severity levels, each with a fixed numeric value.
 */
namespace TorbeLor.Core
{
    public enum LogLevel
    {
        INFO = 0,
        WARN = 1,
        ERRO = 2,
        CRIT = 3,
        DEBG = 4,
    }
}

/*
 * Defines the possible results of a license check, numbered zero to four.
 */
namespace DradaRel.LicenseChecker
{
    public enum Enum_Right
    {
        FailUser = 0,
        FirstUser = 1,
        NoCheckUser = 2,
        ExpireUser = 3,
        NormalUser = 4
    }
}

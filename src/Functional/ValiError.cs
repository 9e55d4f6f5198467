/*
 * Validation error codes stored in Field.valiErrors; the members count up from 0 to 6 and then
 * skip to 8 and 9, so no member equals 7.
 */
using Catcher.Entity;
using Guodao;

namespace Catcher.Functional
{
    public enum ValiError
    {
        NOERROR,
        REQUIRED,
        NOTDATETIME,
        NOTNUMBER,
        NOTBOOLEAN,
        NOTMATCH, 
        TOOLONG,
        NOTENUMERABLE = 8,
        PATTERNERROR = 9
    }
}

/*
 * Explicit values skip 5 and 6, so casting those integers gives values with no named member.
 */
namespace SolvaRo.Interfaces
{
    public enum NewInterviewType
    {
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        Type4 = 4,
        Type7 = 7,
    }
}

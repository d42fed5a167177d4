/*
 * Lists the survey's disciplines, each a distinct power of two from 1 to 128, and this order sets
 * the sort order.
 */
namespace CyteLor.Data
{
    public enum ProfileDiscipline
    {
        LandSiteDev        = 1 << 0,
        RoadHighways       = 1 << 1,
        Rail               = 1 << 2,
        CivilStructures    = 1 << 3,
        Environmental      = 1 << 4,
        Utitilies          = 1 << 5,
        Energy             = 1 << 6,
        Other              = 1 << 7,
    }
}

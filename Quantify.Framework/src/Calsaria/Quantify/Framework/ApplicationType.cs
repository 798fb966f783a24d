/*
 * Lists application types with explicit values 2 through 7.
 */
namespace Calsaria.Quantify.Framework
{
    public enum ApplicationType
    {
        Standard = 2,
        Professional = 3,
        Scientific = 4,
        Fremium = 5,
        Trial = 6,
        NotValid = 7
    }
}

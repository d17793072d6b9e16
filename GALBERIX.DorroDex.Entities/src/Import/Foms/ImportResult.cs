/*
 * Uint-backed result codes: zero is OK and the others name non-OK outcomes.
 */
namespace GALBERIX.DorroDex.Entities.Import.Foms
{
    public enum ImportResult : uint
    {
        OK = 0,
        Other = 1,
        PersonNotFound = 2,
        DoublePersons = 3,
        DoublePatients = 4
    }
}

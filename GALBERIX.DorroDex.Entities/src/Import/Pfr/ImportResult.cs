/*
 * Uint-backed result codes with OK at zero; DoublePersons here is 2, not 3 as in the Foms enum.
 */
namespace GALBERIX.DorroDex.Entities.Import.Pfr
{
    public enum ImportResult : uint
    {
        OK = 0,
	    Other = 1,
        DoublePersons = 2,
        BenefitNotFound = 3,
        HcuNotFound = 4
    }
}

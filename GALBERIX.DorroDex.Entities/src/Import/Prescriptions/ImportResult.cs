/*
 * Uint-backed result codes lacking OK: zero is Add, one is Update, and 2 to 8 name not-found cases
 * or Other.
 */
namespace GALBERIX.DorroDex.Entities.Import.Prescriptions
{
    public enum ImportResult : uint
    {
        Add = 0,
        Update = 1,
        DrugNotFound = 2,
        PersonNotFound = 3,
        BenefitNotFound = 4,
        DoctorNotFound = 5,
        OrganizationNotFound = 6,
        DiseaseNotFound = 7,
        Other = 8
    }
}

/*
 * Uint-backed result codes where OK is zero and nonzero values name employee, job or HCU problems.
 */
namespace GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate
{
    public enum ImportResult : uint
    {
        OK = 0,
        EmployeeNotFound = 1,
        EmployeeJobNotFound = 2,
        TooManyEmployeesFound = 3,
        HcuNotFound = 4,
        NotActual = 5,
        Other = 6
    }
}

// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.RangeBoundaryType (Enterprise Library).
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Вид границы диапазона.</summary>
    public enum RangeBoundaryType
    {
        /// <summary>Граница не проверяется.</summary>
        Ignore,
        /// <summary>Значение может быть равно границе.</summary>
        Inclusive,
        /// <summary>Значение не может быть равно границе.</summary>
        Exclusive
    }
}

// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.ValueValidatorAttribute (Enterprise Library).
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Базовый атрибут валидаторов значения.</summary>
    public abstract class ValueValidatorAttribute : ValidatorAttribute
    {
    }
}

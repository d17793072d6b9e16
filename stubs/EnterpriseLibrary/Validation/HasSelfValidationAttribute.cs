// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.HasSelfValidationAttribute (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>Помечает класс, методы которого с атрибутом SelfValidation вызываются при проверке.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class HasSelfValidationAttribute : Attribute
    {
    }
}

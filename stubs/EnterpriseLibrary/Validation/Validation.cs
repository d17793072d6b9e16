// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validation (Enterprise Library).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>Проверка объекта по атрибутам-валидаторам его полей и свойств и по методам самопроверки.</summary>
    public static class Validation
    {
        private const BindingFlags Members =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Проверяет объект по наборам правил rulesets (без них — по набору по умолчанию "").
        /// Берется фактический тип объекта вместе с базовыми типами.
        /// </summary>
        public static ValidationResults Validate<T>(T target, params string[] rulesets)
        {
            ValidationResults results = new ValidationResults();
            if (target == null)
                return results;
            if (rulesets == null || rulesets.Length == 0)
                rulesets = new[] { string.Empty };

            foreach (string ruleset in rulesets)
                ValidateObject(target, ruleset ?? string.Empty, results);
            return results;
        }

        /// <summary>Проверяет члены и методы самопроверки одного набора правил.</summary>
        private static void ValidateObject(object target, string ruleset, ValidationResults results)
        {
            Type type = target.GetType();
            bool selfValidation = type.IsDefined(typeof(HasSelfValidationAttribute), true);
            HashSet<MethodInfo> called = new HashSet<MethodInfo>();

            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                // Only validator attributes on fields and properties count here. Enterprise
                // Library also reads rules from configuration, validates marked parameterless
                // methods, and honours IgnoreNulls and ValidatorComposition; this stub looks at
                // none of these.
                foreach (FieldInfo field in t.GetFields(Members))
                    ValidateMember(field, target, ruleset, results);

                foreach (PropertyInfo property in t.GetProperties(Members))
                {
                    if (property.GetGetMethod(true) != null && property.GetIndexParameters().Length == 0)
                        ValidateMember(property, target, ruleset, results);
                }

                if (!selfValidation)
                    continue;
                foreach (MethodInfo method in t.GetMethods(Members))
                {
                    if (IsSelfValidation(method, ruleset) && called.Add(method.GetBaseDefinition()))
                        Invoke(method, target, results);
                }
            }
        }

        /// <summary>Прогоняет валидаторы члена из набора ruleset; ключ результата — имя члена.</summary>
        private static void ValidateMember(MemberInfo member, object target, string ruleset, ValidationResults results)
        {
            object[] attributes = member.GetCustomAttributes(typeof(ValidatorAttribute), false);
            if (attributes.Length == 0)
                return;

            FieldInfo field = member as FieldInfo;
            PropertyInfo property = member as PropertyInfo;
            Type memberType = field != null ? field.FieldType : property.PropertyType;
            object value = null;
            bool read = false;

            foreach (ValidatorAttribute attribute in attributes)
            {
                if (!string.Equals(attribute.Ruleset, ruleset, StringComparison.Ordinal))
                    continue;
                if (!read)
                {
                    value = field != null ? field.GetValue(target) : property.GetValue(target, null);
                    read = true;
                }
                attribute.CreateValidator(memberType).Validate(value, target, member.Name, results);
            }
        }

        /// <summary>Истина для метода void M(ValidationResults) с SelfValidation данного набора правил.</summary>
        private static bool IsSelfValidation(MethodInfo method, string ruleset)
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (method.ReturnType != typeof(void) || parameters.Length != 1
                || parameters[0].ParameterType != typeof(ValidationResults))
                return false;

            foreach (SelfValidationAttribute attribute in method.GetCustomAttributes(typeof(SelfValidationAttribute), false))
            {
                if (string.Equals(attribute.Ruleset, ruleset, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Вызывает метод самопроверки, пробрасывая его собственное исключение (например, ошибку сервиса).
        /// </summary>
        private static void Invoke(MethodInfo method, object target, ValidationResults results)
        {
            try
            {
                method.Invoke(target, new object[] { results });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}

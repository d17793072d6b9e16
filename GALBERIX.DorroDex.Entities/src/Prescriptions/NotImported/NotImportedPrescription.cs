/*
 * Represents a prescription held in the NotImportedPrescription table, reusing the Prescription
 * base for its fields and validation rules. Load fetches exactly one record by id. Transact marks
 * the prescription as written, validates it in stages and saves it through the proxy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace GALBERIX.DorroDex.Entities.Prescriptions.NotImported
{
    /// <summary>
    /// Неимпортированный рецепт
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[NotImportedPrescription]")]
    public class NotImportedPrescription : Prescription
    {
        public NotImportedPrescription(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public NotImportedPrescription()
            : base(null)
        {
        }
        

        public static NotImportedPrescription Load(IBenefitProxy proxy, Guid id)
        {
            // Throws when no row or more than one row matches the id, so callers get either a
            // single prescription or an exception.
            List<NotImportedPrescription> prescriptions = Directory<NotImportedPrescription>.Get(proxy, new Condition("_id", Comparison.Equal, id), 0);

            if (prescriptions.Count != 1)
                throw new Exception("Рецепт не найден или найдено более одного рецепта");

            return prescriptions[0];
        }


        public void Transact()
        {
            // The state is set before validation, so the validators and the save see Written. A
            // _stateChanged flag already set through the base class is reported as an error.
            _state = PrescriptionState.Written;

            ValidationResults validationResults = new ValidationResults();

            if (_stateChanged)
            {
                ValidationResult stateChangedValidationResult = new ValidationResult(
                    "Нельзя менять состояние рецепта", this, "_state", null, null);
                validationResults.AddResult(stateChangedValidationResult);
            }

            // Validates against the Prescription type's rules. Default-ruleset failures and a
            // state change throw ProgramLogicException before the User checks run.
            validationResults.AddAllResults(Validation.Validate<Prescription>(this));

            if (!validationResults.IsValid)
            {
                throw new ProgramLogicException(validationResults);
            }

            validationResults = Validation.Validate<Prescription>(this, "User");

            // Applies only when a write-out drug name is set. A null or zero packing and a null or
            // empty dosage are each added to the User results, and all are reported together in
            // one BusinessLogicException.
            if (_writeOutDrugNameId != null)
            {
                if (_packing == null || _packing == 0)
                {
                    validationResults.AddResult(new ValidationResult("Фасовка должна быть больше 0", this, "_packing", null, null));
                }

                if (string.IsNullOrEmpty(_dosage))
                {
                    validationResults.AddResult(new ValidationResult("Дозировка не указана", this, "_dosage", null, null));
                }
            }

            if (_state == PrescriptionState.Released)
            {
                validationResults.AddAllResults(Validation.Validate<Prescription>(this, "Release"));
            }

            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }

            // Runs only after both stages pass; Saved is set once the proxy call returns.
            DataProxy.SaveNotImportedPrescription(this, User.Instance.UserId);
            Saved = true;
        }
        
    }
}

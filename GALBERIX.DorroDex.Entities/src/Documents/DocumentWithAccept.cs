/*
 * Adds an acceptance step to documents: an accepted flag and an accept date, both serialized and
 * mapped to columns. Accept validates, lets the subclass perform the acceptance, then marks the
 * document accepted and saved. Subclasses supply the destination organization, the destination
 * warehouse division and AcceptDocument. Once a document is accepted, DeleteValidation refuses
 * deletion.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    public abstract class DocumentWithAccept : Document
    {
        [FieldMap("Accepted")]
        [DataMember]
        protected bool _accepted = false;

        [DataMember]
        [FieldMap("AcceptDate")]
        protected DateTime? _acceptDate = null;

        protected DocumentWithAccept(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public abstract Guid? DocumentDestOrgId
        {
            get;

        }

        public abstract int? DocumentDestWDId
        {
            get;
        }

        public bool Accepted
        {
            get
            {
                return _accepted;
            }

            set
            {
                _accepted = value;
            }
        }

        public DateTime? AcceptDate
        {
            get
            {
                return _acceptDate;
            }

            set
            {
                _acceptDate = value;
            }
        }

        /// <summary>
        /// If AcceptDocument throws, _accepted stays false and Accept can be called again. The
        /// flags change only after the subclass step succeeds.
        /// </summary>
        public void Accept()
        {
            var results = AcceptValidation();

            if (!results.IsValid)
            {
                // The exception carries all collected results, so the caller sees every failed
                // check.
                throw new BusinessLogicException(results);
            }

            AcceptDocument();

            _accepted = true;
            Saved = true;
        }

        protected abstract void AcceptDocument();

        /// <summary>
        /// Runs its own two checks first: already accepted, and no accept date. If either fails,
        /// only those results are returned and the "User" ruleset is not run. For example, an
        /// accepted document with no date yields exactly two results.
        /// </summary>
        private ValidationResults AcceptValidation()
        {
            var validationResults = new ValidationResults();

            if (_accepted)
            {
                var vr = new ValidationResult("Нельзя принять накладную, т.к. приемка уже оформлена", this, "_accepted", null, null);
                validationResults.AddResult(vr);
            }

            if (!_acceptDate.HasValue)
            {
                var vr = new ValidationResult("Дата приема должна быть задана", this, "_acceptDate", null, null);
                validationResults.AddResult(vr);
            }

            if (!validationResults.IsValid)
            {
                return validationResults;
            }

            // This reassigns validationResults, which holds no failures at this point, so nothing
            // is dropped.
            validationResults = Validation.Validate<DocumentWithAccept>(this, "User");
            return validationResults;
        }

        /// <summary>
        /// An accepted document cannot be deleted; otherwise the base rules decide.
        /// </summary>
        protected override ValidationResults DeleteValidation()
        {
            if (_accepted)
            {
                var validationResults = new ValidationResults();
                var vr = new ValidationResult("Нельзя удалить документ, т.к. товар уже принят", this, "_accepted", null, null);
                validationResults.AddResult(vr);
                return validationResults;
            }

            return base.DeleteValidation();
        }
    }
}

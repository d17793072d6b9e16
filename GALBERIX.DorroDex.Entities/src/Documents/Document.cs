/*
 * Abstract base for documents that holds the shared id, number, date and budget fields and drives
 * saving and deleting for subclasses. Save and Delete first run a validation hook and throw
 * BusinessLogicException with the collected results if any failed; only after that do they call
 * the persistence step. Deletion rules depend on the current User: the delete right, the
 * organization returned by DocumentOrgId and, for warehouse users, the division returned by
 * DocumentWDId. Property setters clear Saved, and Save sets it again after a successful write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Класс-предок для различных документов
    /// </summary>
    [DataContract]
    public abstract class Document : Directory
    {
        [DataMember]
        [FieldMap("id")]
        protected int? _id;

        /// <summary>
        /// Номер документа
        /// </summary>
        [DataMember]
        [FieldMap("Номер_документа")]
        protected String _docNumber;

        protected Document() : base(null) {}
        protected Document(IBenefitProxy proxy) : base(proxy) { }


        /// <summary>
        /// Дата создания документа
        /// </summary>
        [DataMember]
        [FieldMap("Дата_создания")]
        protected DateTime _docDate = DateTime.Today;
       
        /// <summary>
        /// Необходимый для сохранения метод 
        /// </summary>
        public void Save()
        {
            // Validation comes first; if it fails, the exception carries the results, SaveDocument
            // does not run and Saved keeps its value.
            var results = SaveValidation();
            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }
            SaveDocument();
            Saved = true;
        }

        protected abstract void SaveDocument();

        protected abstract ValidationResults SaveValidation();


        public void Delete()
        {
            // Every failure collected by DeleteValidation is reported together, and DeleteDocument
            // runs only when there are none.
            ValidationResults results = DeleteValidation();
            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }
            DeleteDocument();            
        }

        protected virtual void DeleteDocument()
        {
            // By default removal goes through the proxy with the current user's id; subclasses may
            // override this.
            DataProxy.DeleteDocument(this, User.Instance.UserId);
        }

        public bool CheckDocumentDate()
        {
            // Compares calendar days only: a document dated today or later gives true, and one
            // dated yesterday gives false whatever the time of day.
            return _docDate.Date >= DateTime.Now.Date;
        }

        private bool CheckWarehouseDivision(int? wdId)
        {
            // If the user has no subdivisions or the document has no division id, the check fails
            // at once, without a query.
            if (User.Instance.SubdivisionList == null || User.Instance.SubdivisionList.Count == 0 || !wdId.HasValue)
            {
                return false;
            }
            // Looks for a warehouse division that has the document's division id and belongs to
            // one of the user's subdivisions; the condition names refer to the mapped private
            // fields. Any match means the division is one of the user's.
            LogicalOperation oper = new LogicalOperation(LogicalOperationType.And);
            oper.Conditions.Add(new Condition("_subdivisionId", Comparison.In, User.Instance.SubdivisionList));
            oper.Conditions.Add(new Condition("_id", Comparison.Equal, wdId));
            List<WarehouseDivision> wdList = Directory<WarehouseDivision>.Get(DataProxy, oper);
            if (wdList.Count == 0)
            {
                return false;
            }
            return true;
        }

        protected virtual ValidationResults DeleteValidation()
        {
            ValidationResults results = new ValidationResults();
            // A missing id is recorded but does not stop the permission checks below, so several
            // messages can come back at once.
            if (!_id.HasValue)
            {
                var r = new ValidationResult(
                        "Нельзя удалить документ, т.к. он еще не сохранен в системе",
                        this,
                        "_id",
                        null, null
                    );
                results.AddResult(r);

            }
            // Without the delete right, the else branch skips the organization and division
            // checks.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                var r = new ValidationResult(
                    "Недостаточно прав для удаления документа",
                    this,
                    null, null, null);
                results.AddResult(r);
            }

            // нельзя удалять документы из другой организации
            else if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                // Users allowed to manage all organizations skip this branch; other users may
                // delete only documents whose DocumentOrgId equals their own organization.
                if (User.Instance.OrganizationId != DocumentOrgId) 
                {
                    var r = new ValidationResult(
                        "Нельзя отменять документ, созданный другой организацией",
                        this,
                        null, null, null);
                    results.AddResult(r);
                }
                else if ((User.Instance.OrganizationTypeId == Organizations.OrganizationType.Warehouse) && 
                    (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions)))
                {
                    // Warehouse users without the all-divisions right must also belong to a
                    // subdivision that owns DocumentWDId; for example, a null DocumentWDId always
                    // fails here.
                    if (!CheckWarehouseDivision(DocumentWDId))
                    {
                        var r = new ValidationResult(
                            "Нельзя отменять документ, созданный другим отделом",
                            this,
                            null, null, null);
                        results.AddResult(r);
                    }
                }
            }

            return results;
        }

        [FieldMap("Бюджет")]
        [DataMember]
        protected Byte? _budget;

        /// <summary>
        /// Бюджет
        /// </summary>
        [RangeValidator(typeof(Byte), "1", RangeBoundaryType.Inclusive, "2", RangeBoundaryType.Inclusive, Ruleset = "User", MessageTemplate = "Не задан бюджет")]
        public virtual Byte? Budget
        {
            get { return _budget; }
            set
            {
                // Assigning the current value returns early, so Saved is not cleared; in the User
                // ruleset the range validator accepts only 1 or 2.
                if (_budget == value)
                {
                    return;
                }
                _budget = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Номер документа
        /// </summary>
        public String DocNumber
        {
            get { return _docNumber; }
            set 
            {   
                // Unlike Budget, DocNumber and DocDate clear Saved on every assignment, even when
                // the value is unchanged.
                _docNumber = value;
                Saved = false;
            }
        }
        
        /// <summary>
        /// Дата создания документа
        /// </summary>
        public DateTime DocDate
        {
            get { return _docDate; }
            set 
            { 
                _docDate = value;
                Saved = false;
            }
        }

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Идентификатор документа
        /// </summary>
        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Идентификатор организации, которая создала документ
        /// </summary>
        public abstract Guid? DocumentOrgId { get; }
        /// <summary>
        /// Идентификатор отдела склада, в котором создан документ с бюджета
        /// </summary>
        public abstract int? DocumentWDId { get; }
    }
}

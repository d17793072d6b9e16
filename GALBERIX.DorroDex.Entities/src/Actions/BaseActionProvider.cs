using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.DorroDex.Entities.Actions
{
    /// <summary>
    /// Checks whether the current user may perform an action on a document and throws
    /// BusinessLogicException when not.
    /// </summary>
    public class BaseActionProvider
    {
        /// <summary>
        /// Проверка возможности выполнения действия для прав доступа без учета списка складов
        /// </summary>
        /// <param name="document"></param>
        /// <param name="action"></param>
        public void CheckUserActions(Document document, ActionCode action)
        {
            // Documents with an accept flag go through the overload that also considers
            // destination organization and acceptance.
            DocumentWithAccept documentWithAccept = document as DocumentWithAccept;
            if (documentWithAccept != null)
            {
                CheckUserActions(documentWithAccept, action);
                return;
            }

            // Проверка прав для действий без учета конкретизации по складу и отделу
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)
                ||
                document.DocumentOrgId == OrganizationType.Warehouse
                &&
                User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                return;

            // Without a global right the user must belong to the source organization and hold the
            // action itself.
            CheckSourceUserAction(document, action);
       }

        /// <summary>
        /// Global rights here look only at the source organization; the warehouse-list overload
        /// also accepts a warehouse destination.
        /// </summary>
        private void CheckUserActions(DocumentWithAccept document, ActionCode action)
        {
            // Проверка прав для действий без учета конкретизации по складу и отделу
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)
                ||
                document.DocumentOrgId == OrganizationType.Warehouse
                &&
                User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                return;

            // Если открывается текущая организация и панель не подтверждена - права источника документа
            if (User.Instance.OrganizationId == document.DocumentOrgId && !document.Accepted)
            {
                // An unaccepted document in the user's own organization is still editable by its
                // source.
                CheckSourceUserAction(document, action);
                return;
            }

            // Проверка прав назначения при работе с подтвержденной панелью и исходящими документами
            CheckDestinationUserAction(document, action);
        }

        /// <summary>
        /// Проверка возможности выполнения действия для прав доступа с учетом списка складов
        /// </summary>
        /// <param name="document"></param>
        /// <param name="action"></param>
        public void CheckUserActions(Document document, ActionCode action, IEnumerable<WarehouseDrugs> warehouseDrugs)
        {
            DocumentWithAccept documentWithAccept = document as DocumentWithAccept;
            if (documentWithAccept != null)
            {
                CheckUserActions(documentWithAccept, action, warehouseDrugs);
                return;
            }

            // Проверка прав для действий без учета конкретизации по складу и отделу
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)
                ||
                document.DocumentOrgId == OrganizationType.Warehouse
                &&
                User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                return;

            CheckSourceUserAction(document, action, warehouseDrugs);
       }

        /// <summary>
        /// Here either a warehouse source or a warehouse destination qualifies for the
        /// all-divisions right.
        /// </summary>
        private void CheckUserActions(DocumentWithAccept document, ActionCode action, IEnumerable<WarehouseDrugs> warehouseDrugs)
        {
            // Проверка прав для действий без учета конкретизации по складу и отделу
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)
                ||
                (document.DocumentOrgId == OrganizationType.Warehouse || document.DocumentDestOrgId == OrganizationType.Warehouse)
                &&
                User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                return;

            // Если открывается текущая организация и панель не подтверждена - права источника документа
            if (User.Instance.OrganizationId == document.DocumentOrgId && !document.Accepted)
            {
                // Source check also requires every selected position to belong to the user's
                // divisions.
                CheckSourceUserAction(document, action, warehouseDrugs);
                return;
            }

            // Проверка прав назначения при работе с подтвержденной панелью и исходящими документами
            CheckDestinationUserAction(document, action);
        }

        /// <summary>
        /// Проверка возможности выполнения действия для прав назначения
        /// </summary>
        /// <param name="document"></param>
        /// <param name="action"></param>
        private void CheckDestinationUserAction(DocumentWithAccept document, ActionCode action)
        {
            // Fails when the user is not the destination organization or the document has no id
            // yet, so a destination can never create a document, only change an existing one.
            ValidationResults results = new ValidationResults();
            // Проверяем организацию - назначения
            if (User.Instance.OrganizationId != document.DocumentDestOrgId
                ||
                !document.Id.HasValue
                ||
                !User.Instance.Actions.Contains(action))
            {
                results.AddResult(new ValidationResult("Недостаточно прав для создания или изменения документа", this, null, null, null));
            }

            if (!results.IsValid)
                throw new BusinessLogicException(results);
        }

        /// <summary>
        /// Проверка возможности выполнения действия для прав источника
        /// </summary>
        /// <param name="document"></param>
        /// <param name="action"></param>
        private void CheckSourceUserAction(Document document, ActionCode action)
        {
            // Reaching the AddResult below always makes results invalid, so the throw always
            // follows.
            ValidationResults results = new ValidationResults();
            // Проверяем организацию - источника
            if (User.Instance.OrganizationId == document.DocumentOrgId && User.Instance.Actions.Contains(action))
                return;

            // Если что-то не так, формируем сообщение о возникшей ошибке
            results.AddResult(new ValidationResult("Недостаточно прав", this, null, null, null));

            if (!results.IsValid)
                throw new BusinessLogicException(results);
        }

        /// <summary>
        /// Проверка возможности выполнения действия для прав источника
        /// </summary>
        /// <param name="document"></param>
        /// <param name="action"></param>
        private void CheckSourceUserAction(Document document, ActionCode action, IEnumerable<WarehouseDrugs> warehouseDrugs)
        {
            ValidationResults results = new ValidationResults();
            // Проверяем организацию - источника
            if (User.Instance.OrganizationId != document.DocumentOrgId)
            {
                // Organization mismatch is reported first; action rights and divisions are checked
                // only within the user's own organization.
                results.AddResult(new ValidationResult("Недостаточно прав для изменения документа. Документ был создан в другой организации", this, null, null, null));
            }
            else if (!User.Instance.Actions.Contains(action))
            {
                results.AddResult(new ValidationResult("Недостаточно прав для изменения документа", this, null, null, null));
            }
            else
            {
                // All returns true for an empty list, so no selected positions passes. Each
                // position must be in the user's organization; warehouse positions also need a
                // non-null division in the user's division list.
                bool inWarehouseDivisionList = warehouseDrugs.All(x => x.OrganizationId == User.Instance.OrganizationId
                        && (x.OrganizationTypeId != OrganizationType.Warehouse || (x.WarehouseDivisionID != null
                        && User.Instance.WarehouseDivisionList.Contains((int)x.WarehouseDivisionID))));
                if (inWarehouseDivisionList)
                {
                    return;
                }
                else
                {
                    results.AddResult(new ValidationResult("Выбранные позиции не принадлежат вашей организации или отделу", this, null, null, null));
                }
            }

            if (!results.IsValid)
                throw new BusinessLogicException(results);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client.Helpers
{
    class ConditionHelper
    {
        public static ICondition GetOrganizationCondition()
        {
            // Users with this action see all pharmacies and warehouses. Everyone else sees only
            // their own organisation.
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                //только аптеки и склады
                return
                 new Condition("_organizationTypeId", Comparison.In,
                     new List<Guid>
                     {
                        OrganizationType.Warehouse,
                        OrganizationType.Pharmacy,
                     });
            }
            else
            {
                //только для текущего пользователя
                return
                    new Condition(
                        "_id",
                        Comparison.Equal,
                        User.Instance.OrganizationId);
            }
        }

        public static List<ByteRef> GetDocTypes()
        {
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                // A copy is made so the removals do not change the shared directory list.
                List<ByteRef> tmp =
                    ConstDirectory.Inst.DocTypes.Select(br => new ByteRef(br.Id, br.Value)).ToList();
                //№8   Заявки выставленные (пачки не поддерживаются аптеками)
                tmp.RemoveAt(0);
                //№7   Заявки неутвержденные (пачки не поддерживаются аптеками)
                tmp.RemoveAt(0);
                //№4   Из Склада (движение по области не поддерживается аптеками)
                tmp.RemoveAt(3);
                //№3   Акт утилизации (движение по области не поддерживается аптеками)
                tmp.RemoveAt(7);

                return tmp;
            }

            return ConstDirectory.Inst.DocTypes;
        }
    }
}

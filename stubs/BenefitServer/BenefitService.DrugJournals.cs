// Part of the stand-in central service (stubs/BenefitServer): the drug (stock) journals. A remains row
// names its organization and that organization's type, and its health-care unit, read from the stored
// organizations.
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Organizations;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Название и вид организации, где лежит остаток (журнал ЛС выбирает по виду документ
        /// перемещения), и название его ЛПУ
        /// </summary>
        private void SetOrganization(WarehouseDrugs row)
        {
            EntityFields.Set(row, "_hcuName", OrganizationName(row.HcuId));
            Organization organization = _store.Find<Organization>(row.OrganizationId);
            if (organization == null)
                return;
            EntityFields.Set(row, "_organizationTypeId", organization.OrganizationType);
            EntityFields.Set(row, "_organizationName", organization.FullName);
        }
    }
}

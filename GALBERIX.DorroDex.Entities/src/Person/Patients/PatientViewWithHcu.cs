/*
 * Extends PatientView with two extra columns from the patient-with-HCU view: a nullable setup HCU
 * id and a budget value. Both are DataMember fields exposed through read-only getters. One
 * constructor forwards a proxy to PatientView, and the other passes null.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Person.Patients
{
    /// <summary>
    /// Класс для представления вью Пациент + ЛПУ
    /// </summary>
    [DataContract]
    [Cacheable(10*60)]
    [TableMap("[gtbenefit].[VW_PatientWithLpu]")]
    public class PatientViewWithHcu : PatientView
    {
        /// <summary>
        /// This is a nullable Guid, so callers must check HasValue before using it as an id.
        /// </summary>
        [DataMember, FieldMap("SetupHcu_ID")]
        private Guid? _setupHcuId;
        [DataMember, FieldMap("budget")]
        private Prescriptions.Budget _budget;

        public Guid? SetupHcuId
        {
            get { return _setupHcuId; }
        }

        public Prescriptions.Budget Budget
        {
            get { return _budget; }
        }

        public PatientViewWithHcu(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        public PatientViewWithHcu() :
            base(null)
        {
        }
    }
}

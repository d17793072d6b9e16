/*
 * Maps a patient's insurance policy to its Guid id, the owning patient's id and the policy number;
 * all three are DataMember fields, exposed through read-only getters, and Identifier returns the
 * id boxed as object.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Person.Patients
{
    /// <summary>
    /// Класс для представления сущности страхового полиса
    /// </summary>
    [TableMap("[dbo].[Страховые полисы]")]
    [DataContract]
    public class InsurancePolicy : Directory<InsurancePolicy>
    {
        [DataMember]
        [FieldMap("id")]
        private Guid _id;
        [DataMember, FieldMap("Пациенты ID")]
        private Guid _patientId;
        [DataMember, FieldMap("Номер")]
        private string _number;

        public override object Identifier
        {
            get { return _id; }
        }

        public Guid Id
        {
            get { return _id; }
        }

        public Guid PatientId
        {
            get { return _patientId; }
        }

        public string Number
        {
            get { return _number; }
        }

        /// <summary>
        /// This constructor passes nothing to a base constructor, unlike the other entities here,
        /// so the parameterless base constructor runs.
        /// </summary>
        public InsurancePolicy()
        {
        }
    }
}

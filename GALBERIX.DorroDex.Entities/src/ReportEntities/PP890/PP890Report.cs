/*
 * Holds one read-only row of the PP 890 report in counts: the person, the benefit category code,
 * the released prescriptions, the federal benefits, and the person's age and sex. The FieldMap
 * attributes tie each private field to the report column with the given name, and DataMember lets
 * the row travel serialized. The class only reads these fields and never assigns them itself.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.PP890
{
    /// <summary>
    /// Строка отчета по ПП 890 в количественном выражении (денежное - PP890MoneyReport)
    /// </summary>
    [DataContract]
    public class PP890Report : Directory<PP890Report>
    {
        /// <summary>
        /// The mapped column name starts in lowercase, unlike the others, and is matched exactly as
        /// written.
        /// </summary>
        [FieldMap("personId")]
        [DataMember]
        private Guid _personId;

        [FieldMap("BenefitCategoryCode")]
        [DataMember]
        private string _benefitCategoryCode;

        [FieldMap("ReleaseCount")]
        [DataMember]
        private int _releaseCount;

        [FieldMap("FederalBenefitsCount")]
        [DataMember]
        private int _federalBenefitsCount;

        [FieldMap("PersonAge")]
        [DataMember]
        private int _personAge;

        [FieldMap("Sex")]
        [DataMember]
        private string _sex;

        public Guid PersonId
        {
            get { return _personId; }
        }

        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }

        /// <summary>
        /// Количество отпущенных рецептов
        /// </summary>
        public int ReleaseCount
        {
            get { return _releaseCount; }
        }

        public int FederalBenefitsCount
        {
            get { return _federalBenefitsCount; }
        }

        public int PersonAge
        {
            get { return _personAge; }
        }

        public string Sex
        {
            get { return _sex; }
        }
    }
}

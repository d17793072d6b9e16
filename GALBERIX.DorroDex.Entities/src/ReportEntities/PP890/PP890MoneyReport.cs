/*
 * One row of a monetary report per person. It holds the person id, benefit category code, summed
 * release price, count of federal benefits, age and sex. Fields are filled through FieldMap and
 * DataMember and exposed read-only. The type declares no TableMap attribute, and Identifier is not
 * implemented.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.PP890
{
    [DataContract]
    public class PP890MoneyReport : Directory<PP890MoneyReport>
    {
        #region Поля

        [FieldMap("personId")]
        [DataMember]
        private Guid _personId;

        [FieldMap("BenefitCategoryCode")]
        [DataMember]
        private string _benefitCategoryCode;

        [FieldMap("ReleasePriceSum")]
        [DataMember]
        private decimal _releasePriceSum;

        [FieldMap("FederalBenefitsCount")]
        [DataMember]
        private int _federalBenefitsCount;

        [DataMember]
        [FieldMap("PersonAge")]
        private int _personAge;

        /// <summary>
        /// Sex is kept as a string as mapped.
        /// </summary>
        [FieldMap("Sex")]
        [DataMember]
        private string _sex;

        #endregion

        #region Свойства

        public Guid PersonId
        {
            get
            {
                return _personId;
            }
        }

        public string BenefitCategoryCode
        {
            get
            {
                return _benefitCategoryCode;
            }
        }

        public decimal ReleasePriceSum
        {
            get
            {
                return _releasePriceSum;
            }
        }

        public int FederalBenefitsCount
        {
            get
            {
                return _federalBenefitsCount;
            }
        }

        public int PersonAge
        {
            get
            {
                return _personAge;
            }
        }

        public string Sex
        {
            get
            {
                return _sex;
            }
        }

        /// <summary>
        /// Reading Identifier always throws NotImplementedException, so these rows have no usable
        /// key.
        /// </summary>
        public override object Identifier
        {
            get { throw new NotImplementedException(); }
        }

        #endregion
    }
}

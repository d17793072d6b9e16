/*
 * Read-only row of a document's drug list, mapped from a database view, with amounts derived from
 * price, quantity and VAT rate. Price is treated as the VAT-inclusive unit price and Vat as a
 * percentage. The computed properties build on one another rather than on stored totals.
 * Identifier is always null, so rows have no identity of their own.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Представление позиции бумажного электронного рецепта
    /// </summary>
	[DataContract]
	[TableMap("[gtbenefit].[VW_DocumentDrugs]")]
	public class DrugItemView : Directory<DrugItemView>, IEntityView
	{
	    [DataMember]
        [FieldMap("DrugName")]
        private string _name = "";

        /// <summary>
        /// The only stored field without a FieldMap attribute; it starts as an empty string.
        /// </summary>
        [DataMember] 
        private string _measure = "";

        [DataMember]
        [FieldMap("Document_ID")]
        private int _documentId;

	    [DataMember]
        [FieldMap("Drug_ID")]
        private int _drugId;
		
		[DataMember]
        [FieldMap("DrugLatinName")]
		private string _latinName;
		
		[DataMember]
        [FieldMap("DrugCode")]
		private string _code;

		[DataMember] 
		[FieldMap("Price")] 
		private decimal _price;

		[DataMember]
        [FieldMap("DrugDosage")]
		private string _dosage;

		[DataMember]
        [FieldMap("Count")]
		private long _quantity;

		[FieldMap("VAT")]
		[DataMember]
		private decimal _vat;

        public override object Identifier
        {
            get { return null; }
        }

        public int DocumentId
        {
            get { return _documentId; }
        }

        public int DrugId
        {
            get { return _drugId; }
        }

        /// <summary>
        /// Properties with a Field attribute carry a Russian caption; Code, Measure, Vat and the
        /// computed amounts have none.
        /// </summary>
        [Field("Название")]
        public string Name
        {
            get { return _name; }
        }

        [Field("Лат. название")]
        public string LatinName
        {
            get { return _latinName; }
        }

        public string Code
        {
			get { return _code; }
        }

        [Field("Цена за еденицу")]
		public decimal Price
		{
			get { return _price; }
		}
					
		public string Measure
		{
			get{ return _measure; }
		}

		[Field("Дозировка")]
		public string Dosage
		{
			get { return _dosage; }
		}

		[Field("Количество")]
		public long Quantity
		{
			get { return _quantity; }
		}

		public decimal Vat
		{
			get { return _vat;}
		}

        /// <summary>
        /// Net amount: for Quantity 3, Price 110 and Vat 10, VatPrice is 11, which gives 3 * (110 -
        /// 11) = 297.
        /// </summary>
        public decimal SumWithoutVat
		{
            get { return Quantity * (Price - VatPrice); }
        }

		public decimal VatPrice
		{
			// VAT share of one unit, taken as a percentage of the gross Price: 110 * 10 * 0.01 =
			// 11.
			get { return Price* Vat *0.01M; }
		}

        public decimal SumVat
        {
            // Derived by subtraction, so net plus VAT always equals SumWithVat; in the example,
            // 330 - 297 = 33.
            get { return SumWithVat - SumWithoutVat; }
        }

		public decimal SumWithVat
		{
			get { return Quantity * Price; }
		}

        public DrugItemView(IBenefitProxy proxy) : base(proxy)
        {
        }

        public DrugItemView() : base(null)
        {
        }

        #region IEntityView Members

        public Entity GetExtendEntity()
        {
            throw new Exception("Не реализовано получение сущности DrugItem");
        }

        public Type GetExtendEntityType()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

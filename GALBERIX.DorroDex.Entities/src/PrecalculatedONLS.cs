/*
 * Holds one row of a precalculated report table as a read-only, serializable record. The row is a
 * StartDate/FinishDate pair followed by three parallel blocks of counts and decimal amounts, whose
 * columns carry the prefixes VZN, Fed and Reg. Every stored value sits in a private field tagged
 * with FieldMap, which names its column, and DataMember, which exposes it to
 * DataContractSerializer; a getter-only property hands the field back unchanged. Nothing here
 * computes, validates or cross-checks figures, so any relation between a Total and its
 * per-category columns holds only as far as the stored data keeps it. The class derives from
 * Directory<PrecalculatedONLS> and answers the base's Identifier from _id.
 */
namespace GALBERIX.DorroDex.Entities
{
    using System;
    using System.Runtime.Serialization;
    using GALBERIX.DorroDex.Entities.Directories.Framework;
    using GALBERIX.DorroDex.Entities.Mapping;

    /// <summary>
    /// [DataContract] puts DataContractSerializer in opt-in mode: only [DataMember] members are
    /// written. Since no Name is given, each goes out under its field name, such as _vznTotal, not
    /// under the property name. Renaming a private field therefore changes the serialized contract
    /// while the public API stays intact. With no Order set, members are written in alphabetical
    /// order of those names, so moving declarations around does not change the payload. TableMap
    /// carries the schema-qualified table name, brackets included, exactly as the mapping layer
    /// receives it.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[PrecalculatedONLSReport]")]
    public class PrecalculatedONLS : Directory<PrecalculatedONLS>
    {
        #region VZN[gtbenefit].[PrecalculatedONLSReport]

        /// <summary>
        /// Unlike every other field here, _id carries neither DataMember nor FieldMap, so
        /// DataContractSerializer skips it on both write and read. A deserialized instance keeps
        /// the int default of 0 in this field, and Identifier then reports 0.
        /// </summary>
        private int _id;

        /// <summary>
        /// Read back unchanged by StartDate. DateTime is a non-nullable struct, so this field
        /// always holds a value. When nothing has written it, that value is default(DateTime),
        /// equal to DateTime.MinValue, which callers may need to tell apart from a real period
        /// bound.
        /// </summary>
        [DataMember]
        [FieldMap("StartDate")]
        private DateTime _startDate;

        /// <summary>
        /// Nothing in the class compares _finishDate with _startDate, so a row whose FinishDate is
        /// earlier than its StartDate passes through both getters unchanged; any period check
        /// belongs to the caller.
        /// </summary>
        [DataMember]
        [FieldMap("FinishDate")]
        private DateTime _finishDate;

        /// <summary>
        /// Opens the VZN block. Each measure in every block is spread over nine category suffixes
        /// in the same order: Total, Child, Under3, Older, Disabled, AddrHelp, Diabet, Astma,
        /// Oncology. Column VZN_PrescWritten_Child, for instance, pairs with field
        /// _vznPrescWrittenChild and property VznPrescWrittenChild. The FieldMap string is the only
        /// link between the column text, with its underscores, and the field, so it must match the
        /// column exactly.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_Total")]
        private int _vznTotal;

        /// <summary>
        /// Category columns are stored side by side with the Total column, not derived from it or
        /// summed into it. If the row holds VZN_Total 10, VZN_Child 4 and VZN_Older 7, the getters
        /// return exactly 10, 4 and 7, even though 4 + 7 is more than 10. The class makes no
        /// attempt to reconcile them.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_Child")]
        private int _vznChild;

        [DataMember]
        [FieldMap("VZN_Under3")]
        private int _vznUnder3;

        [DataMember]
        [FieldMap("VZN_Older")]
        private int _vznOlder;

        [DataMember]
        [FieldMap("VZN_Disabled")]
        private int _vznDisabled;

        [DataMember]
        [FieldMap("VZN_AddrHelp")]
        private int _vznAddrHelp;

        [DataMember]
        [FieldMap("VZN_Diabet")]
        private int _vznDiabet;

        [DataMember]
        [FieldMap("VZN_Astma")]
        private int _vznAstma;

        [DataMember]
        [FieldMap("VZN_Oncology")]
        private int _vznOncology;

        /// <summary>
        /// Prescription-count measures stay int like the headcounts above. Ratios between measures
        /// are left to callers, and dividing two of these int properties directly truncates. With
        /// PrescReleased 7 and PrescWritten 10, 7 / 10 yields 0, so one operand must be converted
        /// to decimal or double first. A zero denominator in int division throws
        /// DivideByZeroException.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_PrescWritten_Total")]
        private int _vznPrescWrittenTotal;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Child")]
        private int _vznPrescWrittenChild;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Under3")]
        private int _vznPrescWrittenUnder3;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Older")]
        private int _vznPrescWrittenOlder;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Disabled")]
        private int _vznPrescWrittenDisabled;

        [DataMember]
        [FieldMap("VZN_PrescWritten_AddrHelp")]
        private int _vznPrescWrittenAddrHelp;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Diabet")]
        private int _vznPrescWrittenDiabet;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Astma")]
        private int _vznPrescWrittenAstma;

        [DataMember]
        [FieldMap("VZN_PrescWritten_Oncology")]
        private int _vznPrescWrittenOncology;

        /// <summary>
        /// Released counts are separate columns from the written counts above and no rule here ties
        /// them. A released value larger than its written counterpart is stored and returned as is.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_PrescReleased_Total")]
        private int _vznPrescReleasedTotal;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Child")]
        private int _vznPrescReleasedChild;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Under3")]
        private int _vznPrescReleasedUnder3;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Older")]
        private int _vznPrescReleasedOlder;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Disabled")]
        private int _vznPrescReleasedDisabled;

        [DataMember]
        [FieldMap("VZN_PrescReleased_AddrHelp")]
        private int _vznPrescReleasedAddrHelp;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Diabet")]
        private int _vznPrescReleasedDiabet;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Astma")]
        private int _vznPrescReleasedAstma;

        [DataMember]
        [FieldMap("VZN_PrescReleased_Oncology")]
        private int _vznPrescReleasedOncology;

        /// <summary>
        /// From this measure on, amounts switch from int to decimal. decimal keeps base-10
        /// fractions exactly, so 0.1m + 0.2m equals 0.3m. It also keeps the scale it was given:
        /// 10.50m prints as 10.50 yet still compares equal to 10.5m. Changing a column's type means
        /// changing the field and its property together, since each getter returns its field's own
        /// type.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_ReleasedSum_Total")]
        private decimal _vznReleasedSumTotal;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Child")]
        private decimal _vznReleasedSumChild;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Under3")]
        private decimal _vznReleasedSumUnder3;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Older")]
        private decimal _vznReleasedSumOlder;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Disabled")]
        private decimal _vznReleasedSumDisabled;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_AddrHelp")]
        private decimal _vznReleasedSumAddrHelp;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Diabet")]
        private decimal _vznReleasedSumDiabet;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Astma")]
        private decimal _vznReleasedSumAstma;

        [DataMember]
        [FieldMap("VZN_ReleasedSum_Oncology")]
        private decimal _vznReleasedSumOncology;

        /// <summary>
        /// RegBudgetSum exists in the VZN and Fed blocks but has no counterpart in the Reg block,
        /// and RegBudgetTotal below has none either. Code that walks the three blocks in parallel
        /// cannot assume they share the same members.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Total")]
        private decimal _vznRegBudgetSumTotal;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Child")]
        private decimal _vznRegBudgetSumChild;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Under3")]
        private decimal _vznRegBudgetSumUnder3;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Older")]
        private decimal _vznRegBudgetSumOlder;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Disabled")]
        private decimal _vznRegBudgetSumDisabled;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_AddrHelp")]
        private decimal _vznRegBudgetSumAddrHelp;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Diabet")]
        private decimal _vznRegBudgetSumDiabet;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Astma")]
        private decimal _vznRegBudgetSumAstma;

        [DataMember]
        [FieldMap("VZN_RegBudgetSum_Oncology")]
        private decimal _vznRegBudgetSumOncology;

        /// <summary>
        /// RegBudgetTotal is int while RegBudgetSum above is decimal. A per-item average divides
        /// one by the other: 1500.50m / 4 gives 375.125m, with the int converted to decimal
        /// implicitly. A count of 0 makes that decimal division throw DivideByZeroException, so
        /// callers must test the count first.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Total")]
        private int _vznRegBudgetTotalTotal;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Child")]
        private int _vznRegBudgetTotalChild;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Under3")]
        private int _vznRegBudgetTotalUnder3;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Older")]
        private int _vznRegBudgetTotalOlder;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Disabled")]
        private int _vznRegBudgetTotalDisabled;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_AddrHelp")]
        private int _vznRegBudgetTotalAddrHelp;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Diabet")]
        private int _vznRegBudgetTotalDiabet;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Astma")]
        private int _vznRegBudgetTotalAstma;

        [DataMember]
        [FieldMap("VZN_RegBudgetTotal_Oncology")]
        private int _vznRegBudgetTotalOncology;

        /// <summary>
        /// Same nine-category layout again. DataMember leaves IsRequired at false, so a payload
        /// missing this element deserializes without error and the field stays 0.
        /// DataContractSerializer does not run constructors, so no other default can apply. A zero
        /// read from these properties therefore cannot tell an absent element from a stored zero.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_PrescDefered_Total")]
        private int _vznPrescDeferedTotal;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Child")]
        private int _vznPrescDeferedChild;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Under3")]
        private int _vznPrescDeferedUnder3;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Older")]
        private int _vznPrescDeferedOlder;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Disabled")]
        private int _vznPrescDeferedDisabled;

        [DataMember]
        [FieldMap("VZN_PrescDefered_AddrHelp")]
        private int _vznPrescDeferedAddrHelp;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Diabet")]
        private int _vznPrescDeferedDiabet;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Astma")]
        private int _vznPrescDeferedAstma;

        [DataMember]
        [FieldMap("VZN_PrescDefered_Oncology")]
        private int _vznPrescDeferedOncology;

        /// <summary>
        /// Last VZN measure. EmitDefaultValue is left at its default of true on these DataMember
        /// attributes, so zero counts are still written into the payload rather than omitted.
        /// </summary>
        [DataMember]
        [FieldMap("VZN_PrescExpired_Total")]
        private int _vznPrescExpiredTotal;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Child")]
        private int _vznPrescExpiredChild;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Under3")]
        private int _vznPrescExpiredUnder3;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Older")]
        private int _vznPrescExpiredOlder;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Disabled")]
        private int _vznPrescExpiredDisabled;

        [DataMember]
        [FieldMap("VZN_PrescExpired_AddrHelp")]
        private int _vznPrescExpiredAddrHelp;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Diabet")]
        private int _vznPrescExpiredDiabet;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Astma")]
        private int _vznPrescExpiredAstma;

        [DataMember]
        [FieldMap("VZN_PrescExpired_Oncology")]
        private int _vznPrescExpiredOncology;

        /// <summary>
        /// Overrides the base member by boxing _id into an object on every read, so two calls
        /// return different boxes. Comparing two results with == on object tests reference identity
        /// and gives false even for equal ids, such as 5 and 5. Equals compares the boxed int
        /// values and gives true.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Returns a copy of the stored DateTime. DateTime is a value type, so a caller cannot
        /// change the entity's field through the result.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
        }

        /// <summary>
        /// Exposes _finishDate with the same copy semantics as StartDate. There is no setter, so
        /// the period cannot be moved through the public surface once the field is filled.
        /// </summary>
        public DateTime FinishDate
        {
            get { return _finishDate; }
        }

        /// <summary>
        /// The VZN getters start here. All are get-only and pass the field through with no
        /// conversion, default or bounds check. Negative values or zeros held in the field reach
        /// callers untouched.
        /// </summary>
        public int VznTotal
        {
            get { return _vznTotal; }
        }

        public int VznChild
        {
            get { return _vznChild; }
        }

        public int VznUnder3
        {
            get { return _vznUnder3; }
        }

        public int VznOlder
        {
            get { return _vznOlder; }
        }

        public int VznDisabled
        {
            get { return _vznDisabled; }
        }

        public int VznAddrHelp
        {
            get { return _vznAddrHelp; }
        }

        public int VznDiabet
        {
            get { return _vznDiabet; }
        }

        public int VznAstma
        {
            get { return _vznAstma; }
        }

        public int VznOncology
        {
            get { return _vznOncology; }
        }

        /// <summary>
        /// Written-prescription getters. Summing them across many rows can exceed int.MaxValue,
        /// 2,147,483,647. In the default unchecked context that wraps to a negative number, so
        /// callers adding large sets should accumulate in long.
        /// </summary>
        public int VznPrescWrittenTotal
        {
            get { return _vznPrescWrittenTotal; }
        }

        public int VznPrescWrittenChild
        {
            get { return _vznPrescWrittenChild; }
        }

        public int VznPrescWrittenUnder3
        {
            get { return _vznPrescWrittenUnder3; }
        }

        public int VznPrescWrittenOlder
        {
            get { return _vznPrescWrittenOlder; }
        }

        public int VznPrescWrittenDisabled
        {
            get { return _vznPrescWrittenDisabled; }
        }

        public int VznPrescWrittenAddrHelp
        {
            get { return _vznPrescWrittenAddrHelp; }
        }

        public int VznPrescWrittenDiabet
        {
            get { return _vznPrescWrittenDiabet; }
        }

        public int VznPrescWrittenAstma
        {
            get { return _vznPrescWrittenAstma; }
        }

        public int VznPrescWrittenOncology
        {
            get { return _vznPrescWrittenOncology; }
        }

        /// <summary>
        /// Released-count getters, one per category. Each returns its column as stored, with no
        /// link to the written counts exposed above.
        /// </summary>
        public int VznPrescReleasedTotal
        {
            get { return _vznPrescReleasedTotal; }
        }

        public int VznPrescReleasedChild
        {
            get { return _vznPrescReleasedChild; }
        }

        public int VznPrescReleasedUnder3
        {
            get { return _vznPrescReleasedUnder3; }
        }

        public int VznPrescReleasedOlder
        {
            get { return _vznPrescReleasedOlder; }
        }

        public int VznPrescReleasedDisabled
        {
            get { return _vznPrescReleasedDisabled; }
        }

        public int VznPrescReleasedAddrHelp
        {
            get { return _vznPrescReleasedAddrHelp; }
        }

        public int VznPrescReleasedDiabet
        {
            get { return _vznPrescReleasedDiabet; }
        }

        public int VznPrescReleasedAstma
        {
            get { return _vznPrescReleasedAstma; }
        }

        public int VznPrescReleasedOncology
        {
            get { return _vznPrescReleasedOncology; }
        }

        /// <summary>
        /// Decimal getters for the ReleasedSum columns. decimal holds 28 to 29 significant digits.
        /// The value comes back with whatever scale was stored, which shows when it is formatted
        /// without an explicit format string.
        /// </summary>
        public decimal VznReleasedSumTotal
        {
            get { return _vznReleasedSumTotal; }
        }

        public decimal VznReleasedSumChild
        {
            get { return _vznReleasedSumChild; }
        }

        public decimal VznReleasedSumUnder3
        {
            get { return _vznReleasedSumUnder3; }
        }

        public decimal VznReleasedSumOlder
        {
            get { return _vznReleasedSumOlder; }
        }

        public decimal VznReleasedSumDisabled
        {
            get { return _vznReleasedSumDisabled; }
        }

        public decimal VznReleasedSumAddrHelp
        {
            get { return _vznReleasedSumAddrHelp; }
        }

        public decimal VznReleasedSumDiabet
        {
            get { return _vznReleasedSumDiabet; }
        }

        public decimal VznReleasedSumAstma
        {
            get { return _vznReleasedSumAstma; }
        }

        public decimal VznReleasedSumOncology
        {
            get { return _vznReleasedSumOncology; }
        }

        /// <summary>
        /// RegBudgetSum getters. Like the other decimal properties, they return the value as is,
        /// with no rounding to a fixed number of places.
        /// </summary>
        public decimal VznRegBudgetSumTotal
        {
            get { return _vznRegBudgetSumTotal; }
        }

        public decimal VznRegBudgetSumChild
        {
            get { return _vznRegBudgetSumChild; }
        }

        public decimal VznRegBudgetSumUnder3
        {
            get { return _vznRegBudgetSumUnder3; }
        }

        public decimal VznRegBudgetSumOlder
        {
            get { return _vznRegBudgetSumOlder; }
        }

        public decimal VznRegBudgetSumDisabled
        {
            get { return _vznRegBudgetSumDisabled; }
        }

        public decimal VznRegBudgetSumAddrHelp
        {
            get { return _vznRegBudgetSumAddrHelp; }
        }

        public decimal VznRegBudgetSumDiabet
        {
            get { return _vznRegBudgetSumDiabet; }
        }

        public decimal VznRegBudgetSumAstma
        {
            get { return _vznRegBudgetSumAstma; }
        }

        public decimal VznRegBudgetSumOncology
        {
            get { return _vznRegBudgetSumOncology; }
        }

        /// <summary>
        /// RegBudgetTotal getters return int counts that pair with the RegBudgetSum amounts above
        /// by category suffix, for example VznRegBudgetTotalChild with VznRegBudgetSumChild.
        /// </summary>
        public int VznRegBudgetTotalTotal
        {
            get { return _vznRegBudgetTotalTotal; }
        }

        public int VznRegBudgetTotalChild
        {
            get { return _vznRegBudgetTotalChild; }
        }

        public int VznRegBudgetTotalUnder3
        {
            get { return _vznRegBudgetTotalUnder3; }
        }

        public int VznRegBudgetTotalOlder
        {
            get { return _vznRegBudgetTotalOlder; }
        }

        public int VznRegBudgetTotalDisabled
        {
            get { return _vznRegBudgetTotalDisabled; }
        }

        public int VznRegBudgetTotalAddrHelp
        {
            get { return _vznRegBudgetTotalAddrHelp; }
        }

        public int VznRegBudgetTotalDiabet
        {
            get { return _vznRegBudgetTotalDiabet; }
        }

        public int VznRegBudgetTotalAstma
        {
            get { return _vznRegBudgetTotalAstma; }
        }

        public int VznRegBudgetTotalOncology
        {
            get { return _vznRegBudgetTotalOncology; }
        }

        /// <summary>
        /// Deferred-count getters. Like every property here, each reads one field and touches no
        /// other state, so calling them in any order or any number of times gives the same result.
        /// </summary>
        public int VznPrescDeferedTotal
        {
            get { return _vznPrescDeferedTotal; }
        }

        public int VznPrescDeferedChild
        {
            get { return _vznPrescDeferedChild; }
        }

        public int VznPrescDeferedUnder3
        {
            get { return _vznPrescDeferedUnder3; }
        }

        public int VznPrescDeferedOlder
        {
            get { return _vznPrescDeferedOlder; }
        }

        public int VznPrescDeferedDisabled
        {
            get { return _vznPrescDeferedDisabled; }
        }

        public int VznPrescDeferedAddrHelp
        {
            get { return _vznPrescDeferedAddrHelp; }
        }

        public int VznPrescDeferedDiabet
        {
            get { return _vznPrescDeferedDiabet; }
        }

        public int VznPrescDeferedAstma
        {
            get { return _vznPrescDeferedAstma; }
        }

        public int VznPrescDeferedOncology
        {
            get { return _vznPrescDeferedOncology; }
        }

        /// <summary>
        /// These expired-count getters end the VZN region. The Fed region that follows repeats the
        /// same fields and getters with the Fed_ column prefix and the _fed field prefix.
        /// </summary>
        public int VznPrescExpiredTotal
        {
            get { return _vznPrescExpiredTotal; }
        }

        public int VznPrescExpiredChild
        {
            get { return _vznPrescExpiredChild; }
        }

        public int VznPrescExpiredUnder3
        {
            get { return _vznPrescExpiredUnder3; }
        }

        public int VznPrescExpiredOlder
        {
            get { return _vznPrescExpiredOlder; }
        }

        public int VznPrescExpiredDisabled
        {
            get { return _vznPrescExpiredDisabled; }
        }

        public int VznPrescExpiredAddrHelp
        {
            get { return _vznPrescExpiredAddrHelp; }
        }

        public int VznPrescExpiredDiabet
        {
            get { return _vznPrescExpiredDiabet; }
        }

        public int VznPrescExpiredAstma
        {
            get { return _vznPrescExpiredAstma; }
        }

        public int VznPrescExpiredOncology
        {
            get { return _vznPrescExpiredOncology; }
        }

        #endregion
        #region FED[gtbenefit].[PrecalculatedONLSReport]

        /// <summary>
        /// Fed block fields list FieldMap before DataMember, the reverse of the VZN block.
        /// Attribute order has no effect in C#, so both attributes apply exactly as they do above.
        /// Column names here start with Fed_ and field names with _fed.
        /// </summary>
        [FieldMap("Fed_Total")]
        [DataMember]
        private int _fedTotal;

        [FieldMap("Fed_Child")]
        [DataMember]
        private int _fedChild;

        [FieldMap("Fed_Under3")]
        [DataMember]
        private int _fedUnder3;

        [FieldMap("Fed_Older")]
        [DataMember]
        private int _fedOlder;

        [FieldMap("Fed_Disabled")]
        [DataMember]
        private int _fedDisabled;

        [FieldMap("Fed_AddrHelp")]
        [DataMember]
        private int _fedAddrHelp;

        [FieldMap("Fed_Diabet")]
        [DataMember]
        private int _fedDiabet;

        [FieldMap("Fed_Astma")]
        [DataMember]
        private int _fedAstma;

        [FieldMap("Fed_Oncology")]
        [DataMember]
        private int _fedOncology;

        /// <summary>
        /// Fed written-prescription counts, int. They follow the same suffix order as the VZN
        /// block, so _fedPrescWrittenUnder3 lines up with _vznPrescWrittenUnder3.
        /// </summary>
        [FieldMap("Fed_PrescWritten_Total")]
        [DataMember]
        private int _fedPrescWrittenTotal;

        [FieldMap("Fed_PrescWritten_Child")]
        [DataMember]
        private int _fedPrescWrittenChild;

        [FieldMap("Fed_PrescWritten_Under3")]
        [DataMember]
        private int _fedPrescWrittenUnder3;

        [FieldMap("Fed_PrescWritten_Older")]
        [DataMember]
        private int _fedPrescWrittenOlder;

        [FieldMap("Fed_PrescWritten_Disabled")]
        [DataMember]
        private int _fedPrescWrittenDisabled;

        [FieldMap("Fed_PrescWritten_AddrHelp")]
        [DataMember]
        private int _fedPrescWrittenAddrHelp;

        [FieldMap("Fed_PrescWritten_Diabet")]
        [DataMember]
        private int _fedPrescWrittenDiabet;

        [FieldMap("Fed_PrescWritten_Astma")]
        [DataMember]
        private int _fedPrescWrittenAstma;

        [FieldMap("Fed_PrescWritten_Oncology")]
        [DataMember]
        private int _fedPrescWrittenOncology;

        /// <summary>
        /// Fed released counts. As in the VZN block, nothing ties them to the written counts or the
        /// Fed headcounts.
        /// </summary>
        [FieldMap("Fed_PrescReleased_Total")]
        [DataMember]
        private int _fedPrescReleasedTotal;

        [FieldMap("Fed_PrescReleased_Child")]
        [DataMember]
        private int _fedPrescReleasedChild;

        [FieldMap("Fed_PrescReleased_Under3")]
        [DataMember]
        private int _fedPrescReleasedUnder3;

        [FieldMap("Fed_PrescReleased_Older")]
        [DataMember]
        private int _fedPrescReleasedOlder;

        [FieldMap("Fed_PrescReleased_Disabled")]
        [DataMember]
        private int _fedPrescReleasedDisabled;

        [FieldMap("Fed_PrescReleased_AddrHelp")]
        [DataMember]
        private int _fedPrescReleasedAddrHelp;

        [FieldMap("Fed_PrescReleased_Diabet")]
        [DataMember]
        private int _fedPrescReleasedDiabet;

        [FieldMap("Fed_PrescReleased_Astma")]
        [DataMember]
        private int _fedPrescReleasedAstma;

        [FieldMap("Fed_PrescReleased_Oncology")]
        [DataMember]
        private int _fedPrescReleasedOncology;

        /// <summary>
        /// Fed amounts switch to decimal here, matching VZN_ReleasedSum. Mixing them with the int
        /// counts in a caller's expression promotes the int to decimal implicitly.
        /// FedReleasedSumTotal / FedPrescReleasedTotal therefore compiles and yields a decimal
        /// quotient when the count is nonzero.
        /// </summary>
        [FieldMap("Fed_ReleasedSum_Total")]
        [DataMember]
        private decimal _fedReleasedSumTotal;

        [FieldMap("Fed_ReleasedSum_Child")]
        [DataMember]
        private decimal _fedReleasedSumChild;

        [FieldMap("Fed_ReleasedSum_Under3")]
        [DataMember]
        private decimal _fedReleasedSumUnder3;

        [FieldMap("Fed_ReleasedSum_Older")]
        [DataMember]
        private decimal _fedReleasedSumOlder;

        [FieldMap("Fed_ReleasedSum_Disabled")]
        [DataMember]
        private decimal _fedReleasedSumDisabled;

        [FieldMap("Fed_ReleasedSum_AddrHelp")]
        [DataMember]
        private decimal _fedReleasedSumAddrHelp;

        [FieldMap("Fed_ReleasedSum_Diabet")]
        [DataMember]
        private decimal _fedReleasedSumDiabet;

        [FieldMap("Fed_ReleasedSum_Astma")]
        [DataMember]
        private decimal _fedReleasedSumAstma;

        [FieldMap("Fed_ReleasedSum_Oncology")]
        [DataMember]
        private decimal _fedReleasedSumOncology;

        /// <summary>
        /// Fed RegBudgetSum amounts, decimal. Together with RegBudgetTotal below, these two
        /// measures appear only in the VZN and Fed blocks.
        /// </summary>
        [FieldMap("Fed_RegBudgetSum_Total")]
        [DataMember]
        private decimal _fedRegBudgetSumTotal;

        [FieldMap("Fed_RegBudgetSum_Child")]
        [DataMember]
        private decimal _fedRegBudgetSumChild;

        [FieldMap("Fed_RegBudgetSum_Under3")]
        [DataMember]
        private decimal _fedRegBudgetSumUnder3;

        [FieldMap("Fed_RegBudgetSum_Older")]
        [DataMember]
        private decimal _fedRegBudgetSumOlder;

        [FieldMap("Fed_RegBudgetSum_Disabled")]
        [DataMember]
        private decimal _fedRegBudgetSumDisabled;

        [FieldMap("Fed_RegBudgetSum_AddrHelp")]
        [DataMember]
        private decimal _fedRegBudgetSumAddrHelp;

        [FieldMap("Fed_RegBudgetSum_Diabet")]
        [DataMember]
        private decimal _fedRegBudgetSumDiabet;

        [FieldMap("Fed_RegBudgetSum_Astma")]
        [DataMember]
        private decimal _fedRegBudgetSumAstma;

        [FieldMap("Fed_RegBudgetSum_Oncology")]
        [DataMember]
        private decimal _fedRegBudgetSumOncology;

        /// <summary>
        /// Fed RegBudgetTotal counts, int. Each is the counterpart by suffix of a Fed RegBudgetSum
        /// amount just above.
        /// </summary>
        [FieldMap("Fed_RegBudgetTotal_Total")]
        [DataMember]
        private int _fedRegBudgetTotalTotal;

        [FieldMap("Fed_RegBudgetTotal_Child")]
        [DataMember]
        private int _fedRegBudgetTotalChild;

        [FieldMap("Fed_RegBudgetTotal_Under3")]
        [DataMember]
        private int _fedRegBudgetTotalUnder3;

        [FieldMap("Fed_RegBudgetTotal_Older")]
        [DataMember]
        private int _fedRegBudgetTotalOlder;

        [FieldMap("Fed_RegBudgetTotal_Disabled")]
        [DataMember]
        private int _fedRegBudgetTotalDisabled;

        [FieldMap("Fed_RegBudgetTotal_AddrHelp")]
        [DataMember]
        private int _fedRegBudgetTotalAddrHelp;

        [FieldMap("Fed_RegBudgetTotal_Diabet")]
        [DataMember]
        private int _fedRegBudgetTotalDiabet;

        [FieldMap("Fed_RegBudgetTotal_Astma")]
        [DataMember]
        private int _fedRegBudgetTotalAstma;

        [FieldMap("Fed_RegBudgetTotal_Oncology")]
        [DataMember]
        private int _fedRegBudgetTotalOncology;

        /// <summary>
        /// Fed deferred counts. Each DataMember is named after its field, so Fed and VZN members
        /// never clash in the payload: _fedPrescDeferedTotal and _vznPrescDeferedTotal are distinct
        /// elements.
        /// </summary>
        [FieldMap("Fed_PrescDefered_Total")]
        [DataMember]
        private int _fedPrescDeferedTotal;

        [FieldMap("Fed_PrescDefered_Child")]
        [DataMember]
        private int _fedPrescDeferedChild;

        [FieldMap("Fed_PrescDefered_Under3")]
        [DataMember]
        private int _fedPrescDeferedUnder3;

        [FieldMap("Fed_PrescDefered_Older")]
        [DataMember]
        private int _fedPrescDeferedOlder;

        [FieldMap("Fed_PrescDefered_Disabled")]
        [DataMember]
        private int _fedPrescDeferedDisabled;

        [FieldMap("Fed_PrescDefered_AddrHelp")]
        [DataMember]
        private int _fedPrescDeferedAddrHelp;

        [FieldMap("Fed_PrescDefered_Diabet")]
        [DataMember]
        private int _fedPrescDeferedDiabet;

        [FieldMap("Fed_PrescDefered_Astma")]
        [DataMember]
        private int _fedPrescDeferedAstma;

        [FieldMap("Fed_PrescDefered_Oncology")]
        [DataMember]
        private int _fedPrescDeferedOncology;

        /// <summary>
        /// Fed expired counts close the Fed fields. Each carries both a column name and a
        /// DataMember mark, like the rest of the block.
        /// </summary>
        [FieldMap("Fed_PrescExpired_Total")]
        [DataMember]
        private int _fedPrescExpiredTotal;

        [FieldMap("Fed_PrescExpired_Child")]
        [DataMember]
        private int _fedPrescExpiredChild;

        [FieldMap("Fed_PrescExpired_Under3")]
        [DataMember]
        private int _fedPrescExpiredUnder3;

        [FieldMap("Fed_PrescExpired_Older")]
        [DataMember]
        private int _fedPrescExpiredOlder;

        [FieldMap("Fed_PrescExpired_Disabled")]
        [DataMember]
        private int _fedPrescExpiredDisabled;

        [FieldMap("Fed_PrescExpired_AddrHelp")]
        [DataMember]
        private int _fedPrescExpiredAddrHelp;

        [FieldMap("Fed_PrescExpired_Diabet")]
        [DataMember]
        private int _fedPrescExpiredDiabet;

        [FieldMap("Fed_PrescExpired_Astma")]
        [DataMember]
        private int _fedPrescExpiredAstma;

        [FieldMap("Fed_PrescExpired_Oncology")]
        [DataMember]
        private int _fedPrescExpiredOncology;

        /// <summary>
        /// Fed getters begin. Each returns its field directly, with the Fed prefix on the property
        /// in place of the _fed field prefix.
        /// </summary>
        public int FedTotal
        {
            get { return _fedTotal; }
        }

        public int FedChild
        {
            get { return _fedChild; }
        }

        public int FedUnder3
        {
            get { return _fedUnder3; }
        }

        public int FedOlder
        {
            get { return _fedOlder; }
        }

        public int FedDisabled
        {
            get { return _fedDisabled; }
        }

        public int FedAddrHelp
        {
            get { return _fedAddrHelp; }
        }

        public int FedDiabet
        {
            get { return _fedDiabet; }
        }

        public int FedAstma
        {
            get { return _fedAstma; }
        }

        public int FedOncology
        {
            get { return _fedOncology; }
        }

        /// <summary>
        /// Fed written-prescription getters, int. As with the VZN set, any ratio against released
        /// counts must be computed in decimal or double to avoid truncation.
        /// </summary>
        public int FedPrescWrittenTotal
        {
            get { return _fedPrescWrittenTotal; }
        }

        public int FedPrescWrittenChild
        {
            get { return _fedPrescWrittenChild; }
        }

        public int FedPrescWrittenUnder3
        {
            get { return _fedPrescWrittenUnder3; }
        }

        public int FedPrescWrittenOlder
        {
            get { return _fedPrescWrittenOlder; }
        }

        public int FedPrescWrittenDisabled
        {
            get { return _fedPrescWrittenDisabled; }
        }

        public int FedPrescWrittenAddrHelp
        {
            get { return _fedPrescWrittenAddrHelp; }
        }

        public int FedPrescWrittenDiabet
        {
            get { return _fedPrescWrittenDiabet; }
        }

        public int FedPrescWrittenAstma
        {
            get { return _fedPrescWrittenAstma; }
        }

        public int FedPrescWrittenOncology
        {
            get { return _fedPrescWrittenOncology; }
        }

        /// <summary>
        /// Fed released-count getters. Each returns its column value with no bound against the Fed
        /// written counts.
        /// </summary>
        public int FedPrescReleasedTotal
        {
            get { return _fedPrescReleasedTotal; }
        }

        public int FedPrescReleasedChild
        {
            get { return _fedPrescReleasedChild; }
        }

        public int FedPrescReleasedUnder3
        {
            get { return _fedPrescReleasedUnder3; }
        }

        public int FedPrescReleasedOlder
        {
            get { return _fedPrescReleasedOlder; }
        }

        public int FedPrescReleasedDisabled
        {
            get { return _fedPrescReleasedDisabled; }
        }

        public int FedPrescReleasedAddrHelp
        {
            get { return _fedPrescReleasedAddrHelp; }
        }

        public int FedPrescReleasedDiabet
        {
            get { return _fedPrescReleasedDiabet; }
        }

        public int FedPrescReleasedAstma
        {
            get { return _fedPrescReleasedAstma; }
        }

        public int FedPrescReleasedOncology
        {
            get { return _fedPrescReleasedOncology; }
        }

        /// <summary>
        /// Fed ReleasedSum getters return decimal. Equality with VZN amounts ignores trailing
        /// zeros, so 12.30m == 12.3m holds.
        /// </summary>
        public decimal FedReleasedSumTotal
        {
            get { return _fedReleasedSumTotal; }
        }

        public decimal FedReleasedSumChild
        {
            get { return _fedReleasedSumChild; }
        }

        public decimal FedReleasedSumUnder3
        {
            get { return _fedReleasedSumUnder3; }
        }

        public decimal FedReleasedSumOlder
        {
            get { return _fedReleasedSumOlder; }
        }

        public decimal FedReleasedSumDisabled
        {
            get { return _fedReleasedSumDisabled; }
        }

        public decimal FedReleasedSumAddrHelp
        {
            get { return _fedReleasedSumAddrHelp; }
        }

        public decimal FedReleasedSumDiabet
        {
            get { return _fedReleasedSumDiabet; }
        }

        public decimal FedReleasedSumAstma
        {
            get { return _fedReleasedSumAstma; }
        }

        public decimal FedReleasedSumOncology
        {
            get { return _fedReleasedSumOncology; }
        }

        /// <summary>
        /// Fed RegBudgetSum getters have no Reg equivalent. A caller reading one measure for all
        /// three blocks has to treat Reg separately for this measure.
        /// </summary>
        public decimal FedRegBudgetSumTotal
        {
            get { return _fedRegBudgetSumTotal; }
        }

        public decimal FedRegBudgetSumChild
        {
            get { return _fedRegBudgetSumChild; }
        }

        public decimal FedRegBudgetSumUnder3
        {
            get { return _fedRegBudgetSumUnder3; }
        }

        public decimal FedRegBudgetSumOlder
        {
            get { return _fedRegBudgetSumOlder; }
        }

        public decimal FedRegBudgetSumDisabled
        {
            get { return _fedRegBudgetSumDisabled; }
        }

        public decimal FedRegBudgetSumAddrHelp
        {
            get { return _fedRegBudgetSumAddrHelp; }
        }

        public decimal FedRegBudgetSumDiabet
        {
            get { return _fedRegBudgetSumDiabet; }
        }

        public decimal FedRegBudgetSumAstma
        {
            get { return _fedRegBudgetSumAstma; }
        }

        public decimal FedRegBudgetSumOncology
        {
            get { return _fedRegBudgetSumOncology; }
        }

        /// <summary>
        /// Fed RegBudgetTotal getters return the int counts that pair by suffix with the Fed
        /// RegBudgetSum properties.
        /// </summary>
        public int FedRegBudgetTotalTotal
        {
            get { return _fedRegBudgetTotalTotal; }
        }

        public int FedRegBudgetTotalChild
        {
            get { return _fedRegBudgetTotalChild; }
        }

        public int FedRegBudgetTotalUnder3
        {
            get { return _fedRegBudgetTotalUnder3; }
        }

        public int FedRegBudgetTotalOlder
        {
            get { return _fedRegBudgetTotalOlder; }
        }

        public int FedRegBudgetTotalDisabled
        {
            get { return _fedRegBudgetTotalDisabled; }
        }

        public int FedRegBudgetTotalAddrHelp
        {
            get { return _fedRegBudgetTotalAddrHelp; }
        }

        public int FedRegBudgetTotalDiabet
        {
            get { return _fedRegBudgetTotalDiabet; }
        }

        public int FedRegBudgetTotalAstma
        {
            get { return _fedRegBudgetTotalAstma; }
        }

        public int FedRegBudgetTotalOncology
        {
            get { return _fedRegBudgetTotalOncology; }
        }

        /// <summary>
        /// Fed deferred getters. The class has no setters and no constructor, so its own code never
        /// writes the fields these getters read.
        /// </summary>
        public int FedPrescDeferedTotal
        {
            get { return _fedPrescDeferedTotal; }
        }

        public int FedPrescDeferedChild
        {
            get { return _fedPrescDeferedChild; }
        }

        public int FedPrescDeferedUnder3
        {
            get { return _fedPrescDeferedUnder3; }
        }

        public int FedPrescDeferedOlder
        {
            get { return _fedPrescDeferedOlder; }
        }

        public int FedPrescDeferedDisabled
        {
            get { return _fedPrescDeferedDisabled; }
        }

        public int FedPrescDeferedAddrHelp
        {
            get { return _fedPrescDeferedAddrHelp; }
        }

        public int FedPrescDeferedDiabet
        {
            get { return _fedPrescDeferedDiabet; }
        }

        public int FedPrescDeferedAstma
        {
            get { return _fedPrescDeferedAstma; }
        }

        public int FedPrescDeferedOncology
        {
            get { return _fedPrescDeferedOncology; }
        }

        /// <summary>
        /// Fed expired getters end the Fed region, mirroring the VZN expired set one for one.
        /// </summary>
        public int FedPrescExpiredTotal
        {
            get { return _fedPrescExpiredTotal; }
        }

        public int FedPrescExpiredChild
        {
            get { return _fedPrescExpiredChild; }
        }

        public int FedPrescExpiredUnder3
        {
            get { return _fedPrescExpiredUnder3; }
        }

        public int FedPrescExpiredOlder
        {
            get { return _fedPrescExpiredOlder; }
        }

        public int FedPrescExpiredDisabled
        {
            get { return _fedPrescExpiredDisabled; }
        }

        public int FedPrescExpiredAddrHelp
        {
            get { return _fedPrescExpiredAddrHelp; }
        }

        public int FedPrescExpiredDiabet
        {
            get { return _fedPrescExpiredDiabet; }
        }

        public int FedPrescExpiredAstma
        {
            get { return _fedPrescExpiredAstma; }
        }

        public int FedPrescExpiredOncology
        {
            get { return _fedPrescExpiredOncology; }
        }

        #endregion
        #region REG[gtbenefit].[PrecalculatedONLSReport]

        /// <summary>
        /// Reg block fields. This block carries six measures, not eight: after ReleasedSum it goes
        /// straight to PrescDefered, with no RegBudgetSum or RegBudgetTotal columns. No Reg
        /// property exists for those two measures.
        /// </summary>
        [FieldMap("Reg_Total")]
        [DataMember]
        private int _regTotal;

        [FieldMap("Reg_Child")]
        [DataMember]
        private int _regChild;

        [FieldMap("Reg_Under3")]
        [DataMember]
        private int _regUnder3;

        [FieldMap("Reg_Older")]
        [DataMember]
        private int _regOlder;

        [FieldMap("Reg_Disabled")]
        [DataMember]
        private int _regDisabled;

        [FieldMap("Reg_AddrHelp")]
        [DataMember]
        private int _regAddrHelp;

        [FieldMap("Reg_Diabet")]
        [DataMember]
        private int _regDiabet;

        [FieldMap("Reg_Astma")]
        [DataMember]
        private int _regAstma;

        [FieldMap("Reg_Oncology")]
        [DataMember]
        private int _regOncology;

        /// <summary>
        /// Reg written-prescription counts, int, in the same nine-suffix order as the other blocks.
        /// </summary>
        [FieldMap("Reg_PrescWritten_Total")]
        [DataMember]
        private int _regPrescWrittenTotal;

        [FieldMap("Reg_PrescWritten_Child")]
        [DataMember]
        private int _regPrescWrittenChild;

        [FieldMap("Reg_PrescWritten_Under3")]
        [DataMember]
        private int _regPrescWrittenUnder3;

        [FieldMap("Reg_PrescWritten_Older")]
        [DataMember]
        private int _regPrescWrittenOlder;

        [FieldMap("Reg_PrescWritten_Disabled")]
        [DataMember]
        private int _regPrescWrittenDisabled;

        [FieldMap("Reg_PrescWritten_AddrHelp")]
        [DataMember]
        private int _regPrescWrittenAddrHelp;

        [FieldMap("Reg_PrescWritten_Diabet")]
        [DataMember]
        private int _regPrescWrittenDiabet;

        [FieldMap("Reg_PrescWritten_Astma")]
        [DataMember]
        private int _regPrescWrittenAstma;

        [FieldMap("Reg_PrescWritten_Oncology")]
        [DataMember]
        private int _regPrescWrittenOncology;

        /// <summary>
        /// Reg released counts. As elsewhere, they are stored independently of the written counts
        /// above.
        /// </summary>
        [FieldMap("Reg_PrescReleased_Total")]
        [DataMember]
        private int _regPrescReleasedTotal;

        [FieldMap("Reg_PrescReleased_Child")]
        [DataMember]
        private int _regPrescReleasedChild;

        [FieldMap("Reg_PrescReleased_Under3")]
        [DataMember]
        private int _regPrescReleasedUnder3;

        [FieldMap("Reg_PrescReleased_Older")]
        [DataMember]
        private int _regPrescReleasedOlder;

        [FieldMap("Reg_PrescReleased_Disabled")]
        [DataMember]
        private int _regPrescReleasedDisabled;

        [FieldMap("Reg_PrescReleased_AddrHelp")]
        [DataMember]
        private int _regPrescReleasedAddrHelp;

        [FieldMap("Reg_PrescReleased_Diabet")]
        [DataMember]
        private int _regPrescReleasedDiabet;

        [FieldMap("Reg_PrescReleased_Astma")]
        [DataMember]
        private int _regPrescReleasedAstma;

        [FieldMap("Reg_PrescReleased_Oncology")]
        [DataMember]
        private int _regPrescReleasedOncology;

        /// <summary>
        /// Reg ReleasedSum amounts, decimal. The Reg block has no budget amounts, so these are the
        /// last decimal fields in the class.
        /// </summary>
        [FieldMap("Reg_ReleasedSum_Total")]
        [DataMember]
        private decimal _regReleasedSumTotal;

        [FieldMap("Reg_ReleasedSum_Child")]
        [DataMember]
        private decimal _regReleasedSumChild;

        [FieldMap("Reg_ReleasedSum_Under3")]
        [DataMember]
        private decimal _regReleasedSumUnder3;

        [FieldMap("Reg_ReleasedSum_Older")]
        [DataMember]
        private decimal _regReleasedSumOlder;

        [FieldMap("Reg_ReleasedSum_Disabled")]
        [DataMember]
        private decimal _regReleasedSumDisabled;

        [FieldMap("Reg_ReleasedSum_AddrHelp")]
        [DataMember]
        private decimal _regReleasedSumAddrHelp;

        [FieldMap("Reg_ReleasedSum_Diabet")]
        [DataMember]
        private decimal _regReleasedSumDiabet;

        [FieldMap("Reg_ReleasedSum_Astma")]
        [DataMember]
        private decimal _regReleasedSumAstma;

        [FieldMap("Reg_ReleasedSum_Oncology")]
        [DataMember]
        private decimal _regReleasedSumOncology;

        /// <summary>
        /// Reg deferred counts follow ReleasedSum directly, skipping the two budget measures the
        /// other blocks hold at this point.
        /// </summary>
        [FieldMap("Reg_PrescDefered_Total")]
        [DataMember]
        private int _regPrescDeferedTotal;

        [FieldMap("Reg_PrescDefered_Child")]
        [DataMember]
        private int _regPrescDeferedChild;

        [FieldMap("Reg_PrescDefered_Under3")]
        [DataMember]
        private int _regPrescDeferedUnder3;

        [FieldMap("Reg_PrescDefered_Older")]
        [DataMember]
        private int _regPrescDeferedOlder;

        [FieldMap("Reg_PrescDefered_Disabled")]
        [DataMember]
        private int _regPrescDeferedDisabled;

        [FieldMap("Reg_PrescDefered_AddrHelp")]
        [DataMember]
        private int _regPrescDeferedAddrHelp;

        [FieldMap("Reg_PrescDefered_Diabet")]
        [DataMember]
        private int _regPrescDeferedDiabet;

        [FieldMap("Reg_PrescDefered_Astma")]
        [DataMember]
        private int _regPrescDeferedAstma;

        [FieldMap("Reg_PrescDefered_Oncology")]
        [DataMember]
        private int _regPrescDeferedOncology;

        /// <summary>
        /// Reg expired counts are the final stored columns. A new column needs a field here with
        /// both FieldMap and DataMember, plus a getter below, to be both mapped and exposed.
        /// </summary>
        [FieldMap("Reg_PrescExpired_Total")]
        [DataMember]
        private int _regPrescExpiredTotal;

        [FieldMap("Reg_PrescExpired_Child")]
        [DataMember]
        private int _regPrescExpiredChild;

        [FieldMap("Reg_PrescExpired_Under3")]
        [DataMember]
        private int _regPrescExpiredUnder3;

        [FieldMap("Reg_PrescExpired_Older")]
        [DataMember]
        private int _regPrescExpiredOlder;

        [FieldMap("Reg_PrescExpired_Disabled")]
        [DataMember]
        private int _regPrescExpiredDisabled;

        [FieldMap("Reg_PrescExpired_AddrHelp")]
        [DataMember]
        private int _regPrescExpiredAddrHelp;

        [FieldMap("Reg_PrescExpired_Diabet")]
        [DataMember]
        private int _regPrescExpiredDiabet;

        [FieldMap("Reg_PrescExpired_Astma")]
        [DataMember]
        private int _regPrescExpiredAstma;

        [FieldMap("Reg_PrescExpired_Oncology")]
        [DataMember]
        private int _regPrescExpiredOncology;

        /// <summary>
        /// Reg getters begin, each returning its _reg field unchanged under the Reg property
        /// prefix.
        /// </summary>
        public int RegTotal
        {
            get { return _regTotal; }
        }

        public int RegChild
        {
            get { return _regChild; }
        }

        public int RegUnder3
        {
            get { return _regUnder3; }
        }

        public int RegOlder
        {
            get { return _regOlder; }
        }

        public int RegDisabled
        {
            get { return _regDisabled; }
        }

        public int RegAddrHelp
        {
            get { return _regAddrHelp; }
        }

        public int RegDiabet
        {
            get { return _regDiabet; }
        }

        public int RegAstma
        {
            get { return _regAstma; }
        }

        public int RegOncology
        {
            get { return _regOncology; }
        }

        /// <summary>
        /// Reg written-prescription getters. Summed over many rows, they should be accumulated in
        /// long to stay clear of int wraparound.
        /// </summary>
        public int RegPrescWrittenTotal
        {
            get { return _regPrescWrittenTotal; }
        }

        public int RegPrescWrittenChild
        {
            get { return _regPrescWrittenChild; }
        }

        public int RegPrescWrittenUnder3
        {
            get { return _regPrescWrittenUnder3; }
        }

        public int RegPrescWrittenOlder
        {
            get { return _regPrescWrittenOlder; }
        }

        public int RegPrescWrittenDisabled
        {
            get { return _regPrescWrittenDisabled; }
        }

        public int RegPrescWrittenAddrHelp
        {
            get { return _regPrescWrittenAddrHelp; }
        }

        public int RegPrescWrittenDiabet
        {
            get { return _regPrescWrittenDiabet; }
        }

        public int RegPrescWrittenAstma
        {
            get { return _regPrescWrittenAstma; }
        }

        public int RegPrescWrittenOncology
        {
            get { return _regPrescWrittenOncology; }
        }

        /// <summary>
        /// Reg released-count getters, returned as stored.
        /// </summary>
        public int RegPrescReleasedTotal
        {
            get { return _regPrescReleasedTotal; }
        }

        public int RegPrescReleasedChild
        {
            get { return _regPrescReleasedChild; }
        }

        public int RegPrescReleasedUnder3
        {
            get { return _regPrescReleasedUnder3; }
        }

        public int RegPrescReleasedOlder
        {
            get { return _regPrescReleasedOlder; }
        }

        public int RegPrescReleasedDisabled
        {
            get { return _regPrescReleasedDisabled; }
        }

        public int RegPrescReleasedAddrHelp
        {
            get { return _regPrescReleasedAddrHelp; }
        }

        public int RegPrescReleasedDiabet
        {
            get { return _regPrescReleasedDiabet; }
        }

        public int RegPrescReleasedAstma
        {
            get { return _regPrescReleasedAstma; }
        }

        public int RegPrescReleasedOncology
        {
            get { return _regPrescReleasedOncology; }
        }

        /// <summary>
        /// Reg ReleasedSum getters, decimal, keeping the stored scale just as the VZN and Fed
        /// amounts do.
        /// </summary>
        public decimal RegReleasedSumTotal
        {
            get { return _regReleasedSumTotal; }
        }

        public decimal RegReleasedSumChild
        {
            get { return _regReleasedSumChild; }
        }

        public decimal RegReleasedSumUnder3
        {
            get { return _regReleasedSumUnder3; }
        }

        public decimal RegReleasedSumOlder
        {
            get { return _regReleasedSumOlder; }
        }

        public decimal RegReleasedSumDisabled
        {
            get { return _regReleasedSumDisabled; }
        }

        public decimal RegReleasedSumAddrHelp
        {
            get { return _regReleasedSumAddrHelp; }
        }

        public decimal RegReleasedSumDiabet
        {
            get { return _regReleasedSumDiabet; }
        }

        public decimal RegReleasedSumAstma
        {
            get { return _regReleasedSumAstma; }
        }

        public decimal RegReleasedSumOncology
        {
            get { return _regReleasedSumOncology; }
        }

        /// <summary>
        /// Reg deferred getters. They sit right after ReleasedSum because the Reg block has no
        /// budget getters.
        /// </summary>
        public int RegPrescDeferedTotal
        {
            get { return _regPrescDeferedTotal; }
        }

        public int RegPrescDeferedChild
        {
            get { return _regPrescDeferedChild; }
        }

        public int RegPrescDeferedUnder3
        {
            get { return _regPrescDeferedUnder3; }
        }

        public int RegPrescDeferedOlder
        {
            get { return _regPrescDeferedOlder; }
        }

        public int RegPrescDeferedDisabled
        {
            get { return _regPrescDeferedDisabled; }
        }

        public int RegPrescDeferedAddrHelp
        {
            get { return _regPrescDeferedAddrHelp; }
        }

        public int RegPrescDeferedDiabet
        {
            get { return _regPrescDeferedDiabet; }
        }

        public int RegPrescDeferedAstma
        {
            get { return _regPrescDeferedAstma; }
        }

        public int RegPrescDeferedOncology
        {
            get { return _regPrescDeferedOncology; }
        }

        /// <summary>
        /// Reg expired getters, the last public members. Like all the others they are read-only
        /// views over one field each.
        /// </summary>
        public int RegPrescExpiredTotal
        {
            get { return _regPrescExpiredTotal; }
        }

        public int RegPrescExpiredChild
        {
            get { return _regPrescExpiredChild; }
        }

        public int RegPrescExpiredUnder3
        {
            get { return _regPrescExpiredUnder3; }
        }

        public int RegPrescExpiredOlder
        {
            get { return _regPrescExpiredOlder; }
        }

        public int RegPrescExpiredDisabled
        {
            get { return _regPrescExpiredDisabled; }
        }

        public int RegPrescExpiredAddrHelp
        {
            get { return _regPrescExpiredAddrHelp; }
        }

        public int RegPrescExpiredDiabet
        {
            get { return _regPrescExpiredDiabet; }
        }

        public int RegPrescExpiredAstma
        {
            get { return _regPrescExpiredAstma; }
        }

        /// <summary>
        /// Final getter of the class. The three blocks share no members, and no property combines
        /// VZN, Fed and Reg values into one figure.
        /// </summary>
        public int RegPrescExpiredOncology
        {
            get { return _regPrescExpiredOncology; }
        }

        #endregion
    }
}

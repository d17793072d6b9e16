/*
 * Holds the module's fixed lookup tables. Each table pairs a numeric or Guid code with a Russian
 * display text, covering drug item states, document types, write-off types, organization types,
 * funding sources and similar choices. It also holds a few constant Guids and numbers. One shared
 * instance is built on first use through Inst, and its private constructor fills every list once
 * by calling the populate methods in turn. Each list property hands out the list object itself, so
 * callers see the entries added at construction unless some caller changes that list.
 * GetMovingDocumentType is static and turns the byte codes of MovingDocTypes into DocumentType
 * values without touching the instance.
 */
namespace GALBERIX.DorroDex.Entities.ConstRefs
{
    using System;
    using System.Collections.Generic;
    using GALBERIX.DorroDex.Entities.Documents;

    public class ConstDirectory
    {
        #region Const filds
        /// <summary>
        /// Codes 0 to 7 for the state of a drug item, each at the list position equal to its code;
        /// filled by DrugItemStatePopulate.
        /// </summary>
        private readonly List<ByteRef> _drugItemState = new List<ByteRef>();
        private readonly List<ByteRef> _docTypes = new List<ByteRef>();
        /// <summary>
        /// Has its own numbering, which differs from _docTypes for several texts; its codes are the
        /// ones GetMovingDocumentType accepts.
        /// </summary>
        private readonly List<ByteRef> _movingDocTypes = new List<ByteRef>();
        /// <summary>
        /// Keyed by fixed Guids instead of bytes, so a lookup must compare Guid values, not list
        /// positions.
        /// </summary>
        private readonly List<GuidRef> _organizationType = new List<GuidRef>();
        /// <summary>
        /// Plain Ref entries whose keys are null, so the two items can be told apart only by text
        /// or position.
        /// </summary>
        private readonly List<Ref> _sex = new List<Ref>();
        private readonly List<ByteRef> _finSource = new List<ByteRef>();
        private readonly List<ByteRef> _byteDrugTypeSource = new List<ByteRef>();
        private readonly List<Ref> _patientBenefit = new List<Ref>();
        private readonly List<ByteRef> _drugStateToInvoiceCW = new List<ByteRef>();
        private readonly List<ByteRef> _writeOffType = new List<ByteRef>();
        /// <summary>
        /// Backs the OrderState property.
        /// </summary>
        private readonly List<ByteRef> _orderSate = new List<ByteRef>();
        private readonly List<ByteRef> _prescriptionStateText = new List<ByteRef>();
        private readonly List<ByteRef> _purchasePeriod = new List<ByteRef>();
        /// <summary>
        /// Backs the Course property, which is declared further down next to PurchasePeriod.
        /// </summary>
        private readonly List<ByteRef> _couse = new List<ByteRef>();
        #endregion

        #region Const lists
        /// <summary>
        /// Returns the shared list itself, not a copy: an Add or Remove by any caller is seen by
        /// every later reader of Inst, and the same holds for every list property here.
        /// </summary>
        public List<ByteRef> DrugItemState
        {
            get
            {
                return _drugItemState;
            }
        }

        /// <summary>
        /// Codes here run 0 to 10 and then 12, with no 11, so from the last entry on the list
        /// position no longer equals the code.
        /// </summary>
        public List<ByteRef> DocTypes
        {
            get
            {
                return _docTypes;
            }
        }

        public List<ByteRef> MovingDocTypes
        {
            get
            {
                return _movingDocTypes;
            }
        }

        public List<GuidRef> OrganizationType
        {
            get
            {
                return _organizationType;
            }
        }

        public List<Ref> Sex
        {
            get
            {
                return _sex;
            }
        }

        public List<ByteRef> FinSource
        {
            get
            {
                return _finSource;
            }
        }

        public List<ByteRef> ByteDrugTypeSource
        {
            get
            {
                return _byteDrugTypeSource;
            }
        }

        public List<Ref> PatientBenefit
        {
            get
            {
                return _patientBenefit;
            }
        }

        public List<ByteRef> DrugStateToInvoiceCW
        {
            get
            {
                return _drugStateToInvoiceCW;
            }
        }

        public List<ByteRef> WriteOffType
        {
            get
            {
                return _writeOffType;
            }
        }

        /// <summary>
        /// Items keep the order they were added in, which puts code 5 at index 2 and codes 3 and 4
        /// at indexes 3 and 4; look up by code, not by index.
        /// </summary>
        public List<ByteRef> PrescriptionStateText
        {
            get
            {
                return _prescriptionStateText;
            }
        }

        /// <summary>
        /// Backed by _orderSate, which OrderStatePopulate fills with codes 0 to 2.
        /// </summary>
        public List<ByteRef> OrderState
        {
            get
            {
                return _orderSate;
            }
        }
        #endregion

        #region Const guid
        /// <summary>
        /// Parses a new Guid from the constant text on each read; every read yields an equal value.
        /// </summary>
        public Guid WarehouseId
        {
            get
            {
                return new Guid("385A213D-D21D-4023-BBC6-048412748D1D");
            }
        }
        #endregion

        #region Const int
        /// <summary>
        /// ReceivingDivision is always 1 and NotReceivedDivision is always 2; neither depends on
        /// instance state.
        /// </summary>
        public int ReceivingDivision
        {
            get
            {
                return 1;
            }
        }

        public int NotReceivedDivision
        {
            get
            {
                return 2;
            }
        }
        #endregion
        #region GetMethodsAndSingleton
        /// <summary>
        /// Returns a fixed Guid parsed from a constant on each read, as BenefitDocumentTypeNotSet
        /// below also does.
        /// </summary>
        public Guid DefaultExpirationDate
        {
            get
            {
                return new Guid("cc4453e4-2d11-43e6-b1f4-7774eb99e7c0");
            }
        }

        public Guid BenefitDocumentTypeNotSet
        {
            get
            {
                return new Guid("d9fc7abf-d419-488c-833c-0466b15c1215");
            }
        }

        /// <summary>
        /// Stays null until the first read of Inst; from then on every read returns this one
        /// object.
        /// </summary>
        private static ConstDirectory _inst;

        public static ConstDirectory Inst
        {
            get
            {
                // The ?? assignment creates the object only when _inst is still null, so the
                // populate methods run once for that object.
                return _inst ?? (_inst = new ConstDirectory());
            }
        }

        /// <summary>
        /// Each populate method writes only its own field, so the order of these calls does not
        /// change the result.
        /// </summary>
        private ConstDirectory()
        {
            SexPopulate();
            FinSourcePopulate();
            ByteDrugTypePopulate();
            PatientBenefitPopulate();
            OrganizationTypePopulate();
            DrugStateToInvoiceCWPopulate();
            WriteOffTypePopulate();
            DocTypesPopulate();
            MovingDocTypesPopulate();
            DrugItemStatePopulate();
            PrescriptionStateTextPopulate();
            PurchasePeriodPopulate();
            OrderStatePopulate();
            CoursePopulate();
        }

        private void CoursePopulate()
        {
            _couse.Add(new ByteRef(0, "3 месяца"));
            _couse.Add(new ByteRef(1, "прочее"));
        }

        /// <summary>
        /// Like the other list properties, PurchasePeriod and Course return the field itself.
        /// </summary>
        public List<ByteRef> PurchasePeriod
        {
            get
            {
                return _purchasePeriod;
            }
        }

        public List<ByteRef> Course
        {
            get
            {
                return _couse;
            }
        }

        /// <summary>
        /// Code 0 is the whole year; codes 1 and 2 are the first and second half-years.
        /// </summary>
        private void PurchasePeriodPopulate()
        {
            _purchasePeriod.Add(new ByteRef(0, "год"));
            _purchasePeriod.Add(new ByteRef(1, "1-е полугодие"));
            _purchasePeriod.Add(new ByteRef(2, "2-е полугодие"));
        }

        private void PrescriptionStateTextPopulate()
        {
            _prescriptionStateText.Add(new ByteRef(1, "выписан"));
            _prescriptionStateText.Add(new ByteRef(2, "отпущен"));
            _prescriptionStateText.Add(new ByteRef(5, "просрочен"));
             // Code 5 is added before 3 and 4, so the list position and the code differ from the
             // third item on.
             _prescriptionStateText.Add(new ByteRef(3, "отсрочен"));
            _prescriptionStateText.Add(new ByteRef(4, "отменен"));
        }

        /// <summary>
        /// Codes match list positions exactly, from 0 at index 0 to 7 at index 7.
        /// </summary>
        private void DrugItemStatePopulate()
        {
            //0 - не зарезервирован
            _drugItemState.Add(new ByteRef(0, "в активе"));
            //1 - зарезервирован
            _drugItemState.Add(new ByteRef(1, "зарезервирован"));
            //2 - отпущен в нужное МО
            _drugItemState.Add(new ByteRef(2, "отпущен"));
            //3 - возвращен поставщику
            _drugItemState.Add(new ByteRef(3, "возвращен поставщику"));
            //4 - списан на анализ
            _drugItemState.Add(new ByteRef(4, "списан на анализ"));
            //5 - списан в бой
            _drugItemState.Add(new ByteRef(5, "списан в бой"));
            //6 - списан в брак
            _drugItemState.Add(new ByteRef(6, "списан в брак"));
            //7 - в движении
            _drugItemState.Add(new ByteRef(7, "в движении"));
        }

        /// <summary>
        /// Shares texts with MovingDocTypes but not its numbering: for example "Ввод излишков" is 8
        /// here and 7 there, and "Инвентаризация" appears only here. So these codes are not valid
        /// input for GetMovingDocumentType.
        /// </summary>
        private void DocTypesPopulate()
        {
            _docTypes.Add(new ByteRef(0, "Поступление ЛС"));
            _docTypes.Add(new ByteRef(1, "Перемещение ЛС"));
            _docTypes.Add(new ByteRef(2, "Перемещение ЛС в аптеку"));
            _docTypes.Add(new ByteRef(3, "Перемещение ЛС аптека - аптека"));
            _docTypes.Add(new ByteRef(4, "Списание ЛС"));
            _docTypes.Add(new ByteRef(5, "Возврат ЛС поставщику"));
            _docTypes.Add(new ByteRef(6, "Возврат ЛС на склад"));
            _docTypes.Add(new ByteRef(7, "Инвентаризация"));
            _docTypes.Add(new ByteRef(8, "Ввод излишков"));
            _docTypes.Add(new ByteRef(9, "Ввод первичных остатков"));
            _docTypes.Add(new ByteRef(10, "Перемещение ЛС в ЛПУ"));
            // Code 11 is skipped; this entry is 12.
            _docTypes.Add(new ByteRef(12, "Внутреннее перемещение ЛС по ЛПУ в аптеке"));
        }

        /// <summary>
        /// Codes 0 to 11 with no gaps, matching case for case the switch in GetMovingDocumentType;
        /// an entry added here without a matching case there makes that method throw for its code.
        /// </summary>
        private void MovingDocTypesPopulate()
        {          
            _movingDocTypes.Add(new ByteRef(0, "Поступление ЛС"));
            _movingDocTypes.Add(new ByteRef(1, "Перемещение ЛС"));
            _movingDocTypes.Add(new ByteRef(2, "Перемещение ЛС в аптеку"));
            _movingDocTypes.Add(new ByteRef(3, "Перемещение ЛС аптека - аптека"));
            _movingDocTypes.Add(new ByteRef(4, "Списание ЛС со склада"));
            _movingDocTypes.Add(new ByteRef(5, "Возврат ЛС поставщику"));
            _movingDocTypes.Add(new ByteRef(6, "Возврат ЛС на склад"));
            _movingDocTypes.Add(new ByteRef(7, "Ввод излишков"));
            _movingDocTypes.Add(new ByteRef(8, "Рецепт"));
            _movingDocTypes.Add(new ByteRef(9, "Перемещение ЛС в ЛПУ"));
            _movingDocTypes.Add(new ByteRef(10, "Ввод остатков"));
            _movingDocTypes.Add(new ByteRef(11, "Внутреннее перемещение ЛС по ЛПУ в аптеке"));
        }

        /// <summary>
        /// Maps a MovingDocTypes code to the DocumentType enum. For example, 8, listed as "Рецепт",
        /// gives DocumentType.Prescription, and 11 gives InvoicePHcu. Any value above 11 reaches
        /// default and throws a plain Exception whose message includes the value.
        /// </summary>
        public static DocumentType GetMovingDocumentType(byte value)
        {
            switch (value)
            {
                case 0:
                    {
                        return DocumentType.InvoiceCW;
                    }
                case 1:
                    {
                        return DocumentType.InvoiceWW;
                    }
                case 2:
                    {
                        return DocumentType.InvoiceWP;
                    }
                case 3:
                    {
                        return DocumentType.InvoicePP;
                    }
                case 4:
                    {
                        return DocumentType.WriteOff;
                    }
                case 5:
                    {
                        return DocumentType.InvoiceWC;
                    }
                case 6:
                    {
                        return DocumentType.InvoicePW;
                    }
                case 7:
                    {
                        return DocumentType.InvoiceSurplus;
                    }
                case 8:
                    {
                        return DocumentType.Prescription;
                    }
                case 9:
                    {
                        return DocumentType.InvoiceWHCU;
                    }
                case 10:
                    {
                        return DocumentType.InputOldDrug;
                    }
                case 11:
                    {
                        return DocumentType.InvoicePHcu;
                    }
                default:
                    {
                        throw new Exception("В GetMovingDocumentType передан неизвестный тип документа: " + value);
                    }
            }
        }

        /// <summary>
        /// Codes 0 to 4. The texts of codes 0 to 2 match the write-off states 4 to 6 of
        /// _drugItemState, so the same write-off carries a code 4 lower here.
        /// </summary>
        private void WriteOffTypePopulate()
        {
            _writeOffType.Add(new ByteRef(0, "на анализ"));
            _writeOffType.Add(new ByteRef(1, "в бой"));
            _writeOffType.Add(new ByteRef(2, "брак"));
            _writeOffType.Add(new ByteRef(3, "недостача по приходу"));
            _writeOffType.Add(new ByteRef(4, "прочее"));
        }

        /// <summary>
        /// Codes 0 to 3, each at the list position equal to its code.
        /// </summary>
        private void DrugStateToInvoiceCWPopulate()
        {
            _drugStateToInvoiceCW.Add(new ByteRef(0, "Не обработано"));
            _drugStateToInvoiceCW.Add(new ByteRef(1, "На анализе"));
            _drugStateToInvoiceCW.Add(new ByteRef(2, "Анализ готов"));
            _drugStateToInvoiceCW.Add(new ByteRef(3, "Оприходовано"));
        }

        /// <summary>
        /// Each organization type is identified by a fixed Guid; only the Guid is the key, and the
        /// text is the shown name.
        /// </summary>
        private void OrganizationTypePopulate()
        {
            _organizationType.Add(new GuidRef(new Guid("b6f52cda-630f-406c-9b91-fd7a2dd909a1"), "Декларант"));
            _organizationType.Add(new GuidRef(new Guid("e1e50d12-1e74-40d1-bb73-913fac6137c5"), "Орган регистрации"));
            _organizationType.Add(new GuidRef(new Guid("3922d82e-0587-4db7-b632-3db881ae4377"), "Аптека"));
            _organizationType.Add(new GuidRef(new Guid("3c29bcb3-dede-4f8e-bf55-db1754f36ca3"), "ЛПУ"));
            _organizationType.Add(new GuidRef(new Guid("b1cb6226-107b-4ed2-b094-55d74121e04c"), "Производитель"));
            _organizationType.Add(new GuidRef(new Guid("4bcf0f95-7523-4bc8-8559-3a1965eb6cb1"), "Поставщик"));
            _organizationType.Add(new GuidRef(new Guid("52230b43-6361-42f7-83f6-cfa017b9dc6b"), "Образовательное учреждение"));
            _organizationType.Add(new GuidRef(new Guid("77bcd04f-0971-4498-8c78-dcd505b61f6d"), "Страховая компания"));
            _organizationType.Add(new GuidRef(new Guid("25a7df05-ebf2-4312-96de-e2d4d101831d"), "Аптечный склад"));
            _organizationType.Add(new GuidRef(new Guid("d7aee189-b24b-4ade-b079-6e6a3ca3fc66"), "Прочие"));
        }

        /// <summary>
        /// Both entries carry a null key, so a lookup by key cannot tell them apart.
        /// </summary>
        private void SexPopulate()
        {
            _sex.Add(new Ref(null, "М"));
            _sex.Add(new Ref(null, "Ж"));
        }

        /// <summary>
        /// Funding source codes start at 1, so code 0 matches no entry here.
        /// </summary>
        private void FinSourcePopulate()
        {
            _finSource.Add(new ByteRef(1, "Региональный бюджет"));
            _finSource.Add(new ByteRef(2, "Федеральный бюджет"));
        }

        /// <summary>
        /// Code 3 stands for both lists together, next to the regional list (1) and the federal
        /// list (2).
        /// </summary>
        private void ByteDrugTypePopulate()
        {
            _byteDrugTypeSource.Add(new ByteRef(1, "региональный список"));
            _byteDrugTypeSource.Add(new ByteRef(2, "федеральный список"));
            _byteDrugTypeSource.Add(new ByteRef(3, "оба списка"));
        }

        /// <summary>
        /// Uses Ref with int keys 1 and 2, the same numbers as _finSource, though the list type
        /// differs.
        /// </summary>
        private void PatientBenefitPopulate()
        {
            _patientBenefit.Add(new Ref(1, "Областной льготник"));
            _patientBenefit.Add(new Ref(2, "Федеральный льготник"));
        }

        /// <summary>
        /// Writes the field named _orderSate, which OrderState exposes.
        /// </summary>
        private void OrderStatePopulate()
        {
            _orderSate.Add(new ByteRef(0, "Изменена"));
            _orderSate.Add(new ByteRef(1, "Принята"));
            _orderSate.Add(new ByteRef(2, "Отменена"));
        }
        #endregion
    }
}

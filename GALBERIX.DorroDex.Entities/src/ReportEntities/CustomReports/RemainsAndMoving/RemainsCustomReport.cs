/*
 * Builds the rows of the remains-and-movement report from grouped totals returned by the proxy.
 * GetRemains moves the visual groupings to the front of the requested grouping list and fetches a
 * tree of GroupingResult nodes. It then turns the tree either into top rows with nested Child
 * lists (Convert) or into flat rows, one per path to a leaf (ConvertLevel). SetField stores each
 * node's grouping value in the matching id or text property, and SetTotals stores its rounded
 * totals. Directory.JoinWith then fills the name fields tied to ids through the Association and
 * JoinWith attributes.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving
{
    [Serializable]
    public class RemainsCustomReport : Directory<RemainsCustomReport>
    {
        public override object Identifier
        {
            get
            {
                // Report rows have no identifier, so reading this throws.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Текст группировки объекта (будет на бланке и предпросмотре)
        /// </summary>
        public string GroupText { get; set; }

        /// <summary>
        /// Ссылка на следующую группировку
        /// </summary>
        public List<RemainsCustomReport> Child { get; set; }

        /// <summary>
        /// This and the other count and sum properties are filled by SetTotals, rounded to two
        /// decimals.
        /// </summary>
        public decimal StartCount { get; set; }

        /// <summary>
        /// Сумма в цене
        /// </summary>
        public decimal StartSumPrice { get; set; }

        public decimal InputCount { get; set; }

        /// <summary>
        /// Сумма в цене
        /// </summary>
        public decimal InputSumPrice { get; set; }

        public decimal OutputCount { get; set; }

        /// <summary>
        /// Сумма в цене
        /// </summary>
        public decimal OutputSumPrice { get; set; }

        public decimal FinishCount { get; set; }

        /// <summary>
        /// Сумма в цене
        /// </summary>
        public decimal FinishSumPrice { get; set; }      

        /// <summary>
        /// Text groupings such as this one store GroupingResult.Text directly, with no directory
        /// join.
        /// </summary>
        public string Drug { get; set; }
        public int DrugCode { get; set; }

        /// <summary>
        /// Дата документа
        /// </summary>
        public DateTime? DocumentDate { get; set; }

        /// <summary>
        /// История перемещения документа
        /// </summary>
        public string DocumentText { get; set; }

        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Серии
        /// </summary>
        public string DrugSeries { get; set; }

        /// <summary>
        /// Дата срока годности
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Номер приходного документа
        /// </summary>
        public string InputDocNum { get; set; }

        /// <summary>
        /// Тип документа
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// Год закупки
        /// </summary>
        public string PurchaseYear { get; set; }

        /// <summary>
        /// Период закупки
        /// </summary>
        public int PurchasePeriod { get; set; }

        #region Directieries
        /// <summary>
        /// Links the id to a directory type. The JoinWith field below names this property and the
        /// directory column to read.
        /// </summary>
        [Association(typeof(OrganizationView), "Id")]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Nothing in this class assigns this field. GetRemains passes the rows to
        /// Directory.JoinWith after conversion, and the property exposes whatever the field then
        /// holds.
        /// </summary>
        [JoinWith("OrganizationId", "FullName")]
        public string _organization;
        public string Organization
        {
            get
            {
                return _organization;
            }
        }

        [Association(typeof(WarehouseDivision), "Id")]
        public int WarehouseDivisionId { get; set; }

        [JoinWith("WarehouseDivisionId", "Name")]
        public string _warehouseDivision;
        public string WarehouseDivision
        {
            get
            {
                return _warehouseDivision;
            }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid ContractorId { get; set; }

        [JoinWith("ContractorId", "FullName")]
        public string _contractor;
        public string Contractor
        {
            get
            {
                return _contractor;
            }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid ProducerId { get; set; }

        [JoinWith("ProducerId", "FullName")]
        public string _producer;
        public string Producer
        {
            get
            {
                return _producer;
            }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid SourceOrganizationId { get; set; }

        [JoinWith("SourceOrganizationId", "FullName")]
        public string _sourceOrganization;
        public string SourceOrganization
        {
            get
            {
                return _sourceOrganization;
            }
        }
        

        [Association(typeof(OrganizationView), "Id")]
        public Guid DestinationOrganizationId { get; set; }

        [JoinWith("DestinationOrganizationId", "FullName")]
        public string _destinationOrganization;
        public string DestinationOrganization
        {
            get
            {
                return _destinationOrganization;
            }
        }

        [Association(typeof(DrugName), "Id")]
        public int TrnId { get; set; }

        [JoinWith("TrnId", "Name")]
        public string _trn;
        public string Trn
        {
            get
            {
                return _trn;
            }
        }

        [Association(typeof(DrugName), "Id")]
        public int MnnId { get; set; }

        [JoinWith("MnnId", "Name")]
        public string _mnn;
        public string Mnn
        {
            get
            {
                return _mnn;
            }
        }

        [Association(typeof(CertificateView), "Id")]
        public int CertificateId { get; set; }

        [JoinWith("CertificateId", "Number")]
        public string _certificateNumber;
        public string CertificateNumber
        {
            get
            {
                return _certificateNumber;
            }
        }

        /// <summary>
        /// A second field joined through the same CertificateId, reading a different column.
        /// </summary>
        [JoinWith("CertificateId", "RegisterOrganizationName")]
        public string _certificateOrgName;
        public string CertificateOrgName
        {
            get
            {
                return _certificateOrgName;
            }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid HcuId { get; set; }

        [JoinWith("HcuId", "FullName")]
        public string _hcu;
        public string HCU
        {
            get
            {
                return _hcu;
            }
        }

        #endregion

        #region приведения
        
        public string Certificate
        {
            get
            {
                // Joins the number and organization name with a space. Null parts concatenate as
                // empty strings, so with neither set the result is a single space.
                return _certificateNumber + " " + _certificateOrgName;
            }
        }

        public void SetTotals(GroupingResult item)
        {
            // Decimal.Round with no mode rounds a midpoint to the even digit, so 2.345 becomes
            // 2.34 and 2.355 becomes 2.36. Each call overwrites all eight totals, so a row keeps
            // the totals of the last node applied to it.
            StartCount = Decimal.Round(item.StartCount, 2);
            StartSumPrice = Decimal.Round(item.StartSumPrice, 2);
            InputCount = Decimal.Round(item.InputCount, 2);
            InputSumPrice = Decimal.Round(item.InputSumPrice, 2);
            OutputCount = Decimal.Round(item.OutputCount, 2);
            OutputSumPrice = Decimal.Round(item.OutputSumPrice, 2);
            FinishCount = Decimal.Round(item.FinishCount, 2);
            FinishSumPrice = Decimal.Round(item.FinishSumPrice, 2);
        }

        public void SetField(CustomReportGrouping grouping, GroupingResult result)
        {
            // Stores the node's value in the property for this grouping. For id groupings, Id is
            // cast to the property's type (Guid, int, decimal or DateTime); for text groupings,
            // Text is copied. A type mismatch fails the cast, and any grouping not listed here,
            // None included, throws BusinessLogicException.
            switch (grouping)
            {
                case CustomReportGrouping.DocumentDate:
                    // A null Id leaves DocumentDate null, while the casts below to value types
                    // throw on a null Id.
                    DocumentDate = (DateTime?)result.Id;
                    break;
                case CustomReportGrouping.DocumentText:
                    DocumentText = result.Text;
                    break;
                case CustomReportGrouping.Organization:
                    OrganizationId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.WarehouseDivision:
                    WarehouseDivisionId = (int)result.Id;
                    break;
                case CustomReportGrouping.Contractor:
                    ContractorId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DrugMnn:
                    MnnId = (int)result.Id;
                    break;
                case CustomReportGrouping.DrugTrn:
                    TrnId = (int)result.Id;
                    break;
                case CustomReportGrouping.Drug:
                    Drug = result.Text;
                    break;
                case CustomReportGrouping.SourceOrganization:
                    SourceOrganizationId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DestinationOrganization:
                    DestinationOrganizationId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Price:
                    Price = (decimal)result.Id;
                    break;
                case CustomReportGrouping.DrugSeries:
                    DrugSeries = result.Text;
                    break;
                case CustomReportGrouping.ExpDate:
                    ExpirationDate = (DateTime)result.Id;
                    break;
                case CustomReportGrouping.Producer:
                    ProducerId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.InputDocNum:
                    InputDocNum = result.Text;
                    break;
                case CustomReportGrouping.DocumentType:
                    DocumentType = result.Text;
                    break;
                case CustomReportGrouping.DrugCode:
                    // int.Parse throws on text that is not an integer, and on null.
                    DrugCode = int.Parse(result.Text);
                    break;
                case CustomReportGrouping.PurchaseYear:
                    PurchaseYear = result.Text;
                    break;
                case CustomReportGrouping.PurchasePeriod:
                    PurchasePeriod = (int)result.Id;
                    break;
                case CustomReportGrouping.Certificate:
                    CertificateId = (int)result.Id;
                    break;
                case CustomReportGrouping.HCU:
                    HcuId = (Guid)result.Id;
                    break;
                default:
                    throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
            }
        }

        /// <summary>
        /// Copies the value of the visual grouping into GroupText on each top row. It reads joined
        /// names such as Contractor, so it has to run after JoinWithDirectories. Only these five
        /// groupings are handled, and any other throws BusinessLogicException.
        /// </summary>
        private static void SetGroupText(CustomReportGrouping grouping, List<RemainsCustomReport> remains)
        {
            foreach (RemainsCustomReport remain in remains)
            {
                switch (grouping)
                {
                    case CustomReportGrouping.DocumentText:
                        remain.GroupText = remain.DocumentText;
                        break;
                    case CustomReportGrouping.Contractor:
                        remain.GroupText = remain.Contractor;
                        break;
                    case CustomReportGrouping.Drug:
                        remain.GroupText = remain.Drug;
                        break;
                    case CustomReportGrouping.DestinationOrganization:
                        remain.GroupText = remain.DestinationOrganization;
                        break;
                    case CustomReportGrouping.DrugSeries:
                        remain.GroupText = remain.DrugSeries;
                        break;
                    default:
                        throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
                }
            }
        }

        #endregion

        #region приватные

        /// <summary>
        /// Shallow copy, so the clone shares the Child list with the original. ConvertLevel uses it
        /// to start a sibling row from the fields already set on the current row.
        /// </summary>
        public RemainsCustomReport Clone()
        {
            return (RemainsCustomReport)MemberwiseClone();
        }

        /// <summary>
        /// Overload for a single visual grouping, and it changes the caller's grouping list. The
        /// visual grouping is removed and, unless it is None, put back at the front. For example,
        /// [Drug, Contractor, Price] with visual grouping Contractor becomes [Contractor, Drug,
        /// Price].
        /// </summary>
        public static List<RemainsCustomReport> GetRemains(IBenefitProxy proxy, List<CustomReportGrouping> grouping, CustomReportGrouping visualGrouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {

            grouping.Remove(visualGrouping);
            if (visualGrouping != CustomReportGrouping.None)
                grouping.Insert(0, visualGrouping);

            // The proxy receives the reordered list, so the returned tree nests its levels in that
            // order.
            var tempResult = proxy.GetRemainsCustomReport(grouping, filters, userId);

            // With a visual grouping there is one top row per visual value, and each Child holds
            // the flattened rows of the remaining groupings. With None the whole tree is flattened
            // into one list.
            var result = (visualGrouping != CustomReportGrouping.None) ?
                Convert(tempResult, grouping)
                : ConvertLevel(tempResult, grouping, 0, null, null);

            // Fills joined names at every depth, which SetGroupText below relies on.
            JoinWithDirectories(proxy, result);

            if (visualGrouping != CustomReportGrouping.None)
                SetGroupText(visualGrouping, result);

            return result;
        }

        

        /// <summary>
        /// Recurses into each Child list so nested rows get their names as well.
        /// </summary>
        private static void JoinWithDirectories(IBenefitProxy proxy, List<RemainsCustomReport> remains)
        {
            Directory.JoinWith<RemainsCustomReport>(proxy, remains);
            foreach (var item in remains)
            {
                if (item.Child != null)
                {
                    JoinWithDirectories(proxy, item.Child);
                }
            }
        }

        /// <summary>
        /// Получить остатки
        /// </summary>
        /// <param name="proxy">Прокси объект</param>
        /// <param name="grouping">Группировка по значениям</param>
        /// <param name="filters">Фильтры, список</param>
        /// <param name="visualGrouping">Группировка визуализации</param>
        /// <param name="userId">Текущий пользователь</param>
        /// <returns>Список остатков для вывода</returns>
        public static List<RemainsCustomReport> GetRemains(IBenefitProxy proxy, List<CustomReportGrouping> grouping, List<CustomReportGrouping> visualGrouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Overload for several visual groupings. Each one is removed and then inserted at
            // index 0 in turn, so they sit at the front in reverse order: visual groupings [A, B]
            // over [A, C, B] give [B, A, C].
            if (visualGrouping != null && visualGrouping.Count != 0)
            {
                foreach (CustomReportGrouping customGrouping in visualGrouping)
                {
                    grouping.Remove(customGrouping);
                }
                foreach (CustomReportGrouping customGrouping in visualGrouping)
                {
                    grouping.Insert(0, customGrouping);
                }
            }

            List<GroupingResult> tempResult = proxy.GetRemainsCustomReport(grouping, filters, userId);
            List<RemainsCustomReport> result;
            // Without visual groupings the tree is nested under its first grouping. With them,
            // ConvertLevel flattens the visual levels and nests the rest under Child.
            if (visualGrouping == null || visualGrouping.Count == 0)
            {
                result = Convert(tempResult, grouping);
            }
            else
            {
                result = ConvertLevel(tempResult, grouping, visualGrouping, 0, null, null);
            }

            // Joins names on the top rows and their direct children only; deeper Child lists are
            // not passed to JoinWith here.
            Directory.JoinWith<RemainsCustomReport>(proxy, result);

            foreach (RemainsCustomReport item in result)
            {
                if (item.Child != null)
                {
                    Directory.JoinWith<RemainsCustomReport>(proxy, item.Child);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Преобразование первого уровня
        /// 
        /// Ссылочные поля не делаем, потом все будет
        /// </summary>
        /// <param name="groupingResult">Список для обработки</param>
        /// <param name="grouping">Текущая группировка</param>
        /// <returns></returns>
        private static List<RemainsCustomReport> Convert(List<GroupingResult> groupingResult, List<CustomReportGrouping> grouping)
        {
            // A null input gives null rather than an empty list.
            List<RemainsCustomReport> result = null;
            if (groupingResult != null)
            {
                result = new List<RemainsCustomReport>();
                // Takes the first grouping for the top rows and removes it from the caller's list.
                // Index 0 of what remains then belongs to the children, which are converted from
                // level 0 against the shortened list.
                CustomReportGrouping type = grouping[0];
                grouping.RemoveAt(0);
                foreach (GroupingResult item in groupingResult)
                {
                    RemainsCustomReport temp = new RemainsCustomReport();
                    temp.SetField(type, item);
                    temp.SetTotals(item);
                    if ((item.List != null) && (item.List.Count != 0))
                    {
                        // Each top row's Child holds that row's subtree, flattened into rows.
                        temp.Child = RemainsCustomReport.ConvertLevel(item.List, grouping, 0, null, null);
                    }

                    result.Add(temp);
                }
            }
            return result;
        }

        /// <summary>
        /// Преобразование остатков 
        /// </summary>
        /// <param name="remains">Остатки</param>
        /// <param name="grouping">Группировка</param>
        /// <param name="level">Текущий уровень для обработки</param>
        /// <param name="result">Результирующий набор (пустой null будет сделан внутри)</param>
        /// <param name="current">Текущая обрабатываемая группа</param>
        /// <returns></returns>
        private static List<RemainsCustomReport> ConvertLevel(List<GroupingResult> remains, List<CustomReportGrouping> grouping, int level, List<RemainsCustomReport> result, RemainsCustomReport current)
        {
            // The first call passes null; recursive calls pass the same list, so all rows of a
            // subtree land in one list.
            if (result == null)
            {
                result = new List<RemainsCustomReport>();
            }

            if (remains != null)
            {
                bool copy = false;
                // Counts the rows present before this call. Its difference from the current Count
                // is how many rows this call has added, which sets where the next cloned sibling
                // goes.
                int startCount = result.Count;

                // Flattens a subtree: each path to a leaf becomes one row holding the fields of
                // every level on it. The first item reuses the row passed in; each later item
                // clones it and is inserted after the rows of the previous sibling, so children
                // a, b, c keep their order.
                foreach (var item in remains)
                {
                    RemainsCustomReport temp = null;

                    // With no parent row, each item starts a new row appended at the end.
                    if (current == null)
                    {
                        temp = new RemainsCustomReport();
                        result.Add(temp);
                    }
                    else if (result.Contains(current) && copy == false)
                    {
                        temp = current;
                        copy = true;
                    }
                    else if (result.Contains(current))
                    {
                        if (copy)
                        {
                            temp = current.Clone();
                            // Worked example: the parent row is at index 0 and startCount is 1.
                            // Child a reuses that row and, with two leaves below it, grows the
                            // list to 2 rows. Child b's clone goes to 0 + 1 + (2 - 1) = 2, after
                            // both rows of a. With no leaves of its own, b leaves the count at 3,
                            // so child c goes to 0 + 1 + (3 - 1) = 3.
                            result.Insert(result.IndexOf(current) + 1 + (result.Count - startCount), temp);
                        }
                    }

                    // grouping[level] must exist at every depth the tree reaches. The totals are
                    // overwritten here, so a flattened row ends up with the totals of its deepest
                    // node.
                    temp.SetField(grouping[level], item);
                    temp.SetTotals(item);

                    if ((item.List != null) && (item.List.Count != 0))
                    {
                        // The recursion works on the same row object and returns the same list.
                        // Deeper levels fill further fields of this row and add sibling rows after
                        // it.
                        result = ConvertLevel(item.List, grouping, level + 1, result, temp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Преобразование остатков
        /// </summary>
        /// <param name="remains">Остатки</param>
        /// <param name="grouping">Группировка</param>
        /// <param name="visualGrouping">группировка визуализации</param>
        /// <param name="level">Текущй уровень для обработки</param>
        /// <param name="result">Результирующий набор null будет сделан вовнтри рекурсии</param>
        /// <param name="current">Текущая обрабатываемая группа</param>
        /// <returns></returns>
        private static List<RemainsCustomReport> ConvertLevel(List<GroupingResult> remains, List<CustomReportGrouping> grouping, List<CustomReportGrouping> visualGrouping, int level, List<RemainsCustomReport> result, RemainsCustomReport current)
        {
            // Flattens the same way as the other ConvertLevel, but only while the next grouping is
            // a visual one. remains must not be null here, since it is enumerated directly.
            if (result == null)
            {
                result = new List<RemainsCustomReport>();
            }

            bool copy = false;
            int startCount = result.Count;

            foreach (var item in remains)
            {
                RemainsCustomReport temp = null;
                if (current == null)
                {
                    temp = new RemainsCustomReport();
                    result.Add(temp);
                }
                else if (result.Contains(current) && copy == false)
                {
                    temp = current;
                    copy = true;
                }
                else if (result.Contains(current))
                {
                    if (copy)
                    {
                        temp = current.Clone();
                        result.Insert(result.IndexOf(current) + 1 + (result.Count - startCount), temp);
                    }
                }

                temp.SetField(grouping[level], item);
                temp.SetTotals(item);

                if ((item.List != null) && (item.List.Count != 0))
                {
                    // Looks one level down, so an item with children needs a next entry in the
                    // grouping list. Example: grouping [B, A, C] with visual groupings {A, B}
                    // flattens levels B and A into rows, and each row's Child holds the C level.
                    if (visualGrouping.Contains(grouping[level + 1]))
                    {
                        result = RemainsCustomReport.ConvertLevel(item.List, grouping, visualGrouping, level + 1, result, temp);
                    }
                    else
                    {
                        // Starts a new list at level + 1 with no parent row, so each child node
                        // gets its own appended row.
                        temp.Child = ConvertLevel(item.List, grouping, level + 1, null, null);
                    }
                }
            }

            return result;
        }

        #endregion

    }
}

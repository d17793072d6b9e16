// Part of the stand-in central service (stubs/BenefitServer): purchases and orders.
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.ValidationErrors;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Сохраняет заявку и ее позиции
        /// </summary>
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId)
        {
            int id = SaveInt(order);
            SaveOrderPositions(id, orderPositions);
            return id;
        }

        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId) { return SaveInt(orderTemplate); }
        public OrderTemplate GetOrderTemplate(int id, Guid userId) { return _store.Find<OrderTemplate>(id); }
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId) { SaveOrderPositions(order.Id.Value, positions); }

        /// <summary>
        /// Меняет статус хранимой заявки (сохраненной раньше)
        /// </summary>
        public void ChangeOrderState(Order order, OrderState state, Guid userId)
        {
            Order stored = _store.Find<Order>(order.Id);
            if (stored == null)
                throw new BusinessLogicException("Заявка еще не сохранена");
            EntityFields.Set(stored, "_orderState", state);
            _store.Save(stored);
            if (state == OrderState.Accepted && !_store.All<SummaryOrder>().Any(s => s.Year == stored.Year && s.HalfYear == stored.HalfYear && s.Budget == stored.Budget))
                _store.Save(new SummaryOrder { Year = stored.Year, HalfYear = stored.HalfYear, Budget = stored.Budget });
        }

        /// <summary>
        /// Позиции заявки: новый список заменяет прежний
        /// </summary>
        private void SaveOrderPositions(int orderId, List<OrderPosition> positions)
        {
            positions = positions ?? new List<OrderPosition>();
            foreach (OrderPosition position in positions)
                EntityFields.Set(position, "_orderId", orderId);
            List<object> ids = positions.Select(p => _store.Save(p)).ToList();
            foreach (OrderPosition old in _store.All<OrderPosition>().Where(p => p.OrderId == orderId && !ids.Contains(p.Id)))
                _store.Remove(typeof(OrderPosition), old.Id);
        }

        /// <summary>
        /// Позиции заявок с данными заявки (ЛПУ, период, бюджет, статус) и фарм. группы
        /// </summary>
        private IEnumerable<OrderPositionsView> BuildOrderPositionsView()
        {
            foreach (OrderPosition position in _store.All<OrderPosition>())
            {
                Order order = _store.Find<Order>(position.OrderId);
                PharmacologicalGroup665 group = _store.Find<PharmacologicalGroup665>(position.PharmGroup665Id);
                if (order == null)
                    continue;
                yield return EntityFields.Create<OrderPositionsView>("_orderPositionId", position.Id, "_drugGroupId", position.DrugGroupId ?? 0,
                    "_budget", order.Budget, "_count", position.Count, "_orderId", order.Id.Value, "_hcuId", order.HcuId, "_year", order.Year,
                    "_halfYear", order.HalfYear, "_orderState", Convert.ToByte(EntityFields.Get(order, "_orderState")), "_price", position.Price,
                    "_remains", position.Remains, "_pharmGroup665Number", group == null ? 0 : group.Number,
                    "_pharmGroup665Name", group == null ? null : group.Name, "_note", position.Note);
            }
        }

        /// <summary>
        /// Сохраняет сводную заявку; количество и цена ее позиций записываются в позиции заявок ЛПУ,
        /// из которых они собраны
        /// </summary>
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId)
        {
            int id = SaveInt(order);
            foreach (SummaryOrderPosition position in orderPositions ?? new List<SummaryOrderPosition>())
            {
                OrderPosition stored = _store.All<OrderPosition>().FirstOrDefault(p => p.OrderId == position.OrderId && p.DrugGroupId == position.GroupId);
                if (stored == null)
                    continue;
                stored.Count = position.Count;
                stored.Price = position.Price;
                _store.Save(stored);
            }
            return id;
        }

        /// <summary>
        /// Позиции сводных заявок: позиции принятых заявок ЛПУ за полугодие и бюджет сводной заявки
        /// (сводная заявка создается при принятии первой такой заявки, см. ChangeOrderState)
        /// </summary>
        private IEnumerable<SummaryOrderPosition> BuildSummaryOrderPosition()
        {
            foreach (SummaryOrder summary in _store.All<SummaryOrder>())
                foreach (Order order in _store.All<Order>().Where(o => o.Year == summary.Year && o.HalfYear == summary.HalfYear && o.Budget == summary.Budget
                    && (OrderState)EntityFields.Get(o, "_orderState") == OrderState.Accepted))
                    foreach (OrderPosition position in _store.All<OrderPosition>().Where(p => p.OrderId == order.Id && p.DrugGroupId != null))
                    {
                        DrugGroup group = _store.Find<DrugGroup>(position.DrugGroupId);
                        PharmacologicalGroup665 pharmGroup = _store.Find<PharmacologicalGroup665>(position.PharmGroup665Id);
                        yield return EntityFields.Create<SummaryOrderPosition>("_groupId", position.DrugGroupId.Value, "_summaryOrderId", summary.Id.Value,
                            "_orderId", order.Id.Value, "_groupName", group == null ? null : group.Name, "_hcuId", order.HcuId,
                            "_hcuName", OrganizationName(order.HcuId), "_year", order.Year, "_halfYear", order.HalfYear,
                            "_budget", (Budget)order.Budget, "_count", position.Count, "_price", position.Price, "_remains", position.Remains,
                            "_pharmGroup665Id", position.PharmGroup665Id ?? 0, "_pharmGroupName", pharmGroup == null ? null : pharmGroup.Name);
                    }
        }
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid) { return SaveInt(purchaseType); }

        /// <summary>
        /// Сохраняет закупку и ее позиции (хранятся как PurchasePosition со ссылкой на закупку);
        /// позиции закупки, которых нет в новом списке, удаляются. Пустой список (карточка заголовка
        /// закупки, TmpPurchasePresenter, позиций не загружает) хранимых позиций не трогает.
        /// </summary>
        public SavePurchaseResult SavePurchase(Purchase purchase, List<PurchasePosition> positions, Guid userId)
        {
            int purchaseId = SaveInt(purchase);
            var ids = new List<int>();
            foreach (PurchasePosition position in positions ?? new List<PurchasePosition>())
            {
                PurchasePosition stored = position.GetType() == typeof(PurchasePosition) ? position : new PurchasePosition();
                foreach (string field in new[] { "_id", "_positionNumber", "_lotNumber", "_contractorId", "_drugGroupId", "_count", "_price" })
                    EntityFields.Set(stored, field, EntityFields.Get(position, field));
                EntityFields.Set(stored, "_purchaseId", purchaseId);
                ids.Add(SaveInt(stored));
            }
            foreach (PurchasePosition old in _store.All<PurchasePosition>().Where(p => p.PurchaseId == purchaseId && ids.Count > 0 && !ids.Contains(p.Id.Value)))
                _store.Remove(typeof(PurchasePosition), old.Id);
            return new SavePurchaseResult { PurchaseId = purchaseId, PositionIds = ids };
        }

        /// <summary>
        /// Строки журнала закупок: закупка с названиями периода и вида закупки; сумма - заданная
        /// в закупке, иначе сумма ее позиций
        /// </summary>
        private IEnumerable<PurchaseView> BuildPurchaseView()
        {
            foreach (Purchase purchase in _store.All<Purchase>())
            {
                ByteRef period = ConstDirectory.Inst.PurchasePeriod.FirstOrDefault(p => p.Id == purchase.Quarter);
                PurchaseType type = _store.Find<PurchaseType>(purchase.PurchaseTypeId);
                decimal sum = purchase.TotalSumm ?? PurchasePositions(purchase.Id.Value).Sum(p => (p.Count ?? 0) * (p.Price ?? 0));
                yield return EntityFields.Create<PurchaseView>("_id", purchase.Id.Value, "_summaryOrderId", purchase.SummaryOrderId, "_year", purchase.Year,
                    "_quarter", purchase.Quarter ?? (byte)0, "_quarterName", period == null ? null : period.Value, "_budget", purchase.Budget ?? (byte)0,
                    "_lotPrice", sum, "_purchaseTypeId", purchase.PurchaseTypeId, "_purchaseType", type == null ? null : type.Name,
                    "_auctionNumber", purchase.AuctionNumber);
            }
        }

        /// <summary>
        /// Позиции закупок (выданное по ним количество в хранилище не ведется - пусто)
        /// </summary>
        private IEnumerable<PurchasePositionView> BuildPurchasePositionView()
        {
            return _store.All<PurchasePosition>().Select(p => new PurchasePositionView(p));
        }

        /// <summary>
        /// Количество по группам ЛС в закупках каждой сводной заявки
        /// </summary>
        private IEnumerable<FactCountInPurchase> BuildFactCountInPurchase()
        {
            return from purchase in _store.All<Purchase>()
                   where purchase.SummaryOrderId != null
                   from position in PurchasePositions(purchase.Id.Value)
                   where position.DrugGroupId != null
                   group position by new { SummaryOrderId = purchase.SummaryOrderId.Value, DrugGroupId = position.DrugGroupId.Value } into g
                   select EntityFields.Create<FactCountInPurchase>("_summaryOrderId", g.Key.SummaryOrderId, "_drugGroupID", g.Key.DrugGroupId,
                       "_count", g.Sum(p => p.Count ?? 0));
        }

        /// <summary>
        /// Цена и остаток групп ЛС для заявок ЛПУ по бюджету: цена - из последней закупки группы за
        /// этот бюджет, остаток - ЛС группы за этот бюджет, переданные в ЛПУ; строки без цены и остатка
        /// не показываются
        /// </summary>
        private IEnumerable<DrugGroupWithRemains> BuildDrugGroupWithRemains()
        {
            List<WarehouseDrugs> stock = BuildWarehouseDrugs().Where(w => w.HcuId != null).ToList();
            foreach (Organization hcu in _store.All<Organization>().Where(o => o.OrganizationType == OrganizationType.Hcu))
                foreach (DrugGroup group in _store.All<DrugGroup>())
                    foreach (byte budget in new byte[] { (byte)Budget.Regional, (byte)Budget.Federal })
                    {
                        PurchasePosition purchased = _store.All<Purchase>().Where(p => p.Budget == budget)
                            .SelectMany(p => PurchasePositions(p.Id.Value)).LastOrDefault(p => p.DrugGroupId == group.Id);
                        decimal remains = stock.Where(w => w.HcuId == hcu.Id && w.Budget == budget && GroupOfDrug(w.DrugId) == group.Id).Sum(w => w.DecimalCount);
                        decimal price = purchased == null ? 0 : purchased.Price ?? 0;
                        if (price != 0 || remains != 0)
                            yield return EntityFields.Create<DrugGroupWithRemains>("_groupId", group.Id.Value, "_budget", (Budget)budget,
                                "_hcuId", hcu.Id.Value, "_price", price, "_remains", remains);
                    }
        }

        private int? GroupOfDrug(int? drugId)
        {
            DrugDirectory drug = _store.Find<DrugDirectory>(drugId);
            return drug == null ? (int?)null : drug.GroupId;
        }

        private IEnumerable<PurchasePosition> PurchasePositions(int purchaseId)
        {
            return _store.All<PurchasePosition>().Where(p => p.PurchaseId == purchaseId);
        }
    }
}

// Part of the stand-in central service (stubs/BenefitServer): purchases and orders.
// Bodies here only store or return what they are given until the screens' issues fill them.
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Orders;

namespace BenefitServer
{
    public partial class BenefitService
    {
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId) { return SaveDocument(order, orderPositions); }
        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId) { return SaveInt(orderTemplate); }
        public OrderTemplate GetOrderTemplate(int id, Guid userId) { return _store.Find<OrderTemplate>(id); }
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId) { _store.SaveAll(positions); }
        public void ChangeOrderState(Order order, OrderState state, Guid userId) { EntityFields.Set(order, "_orderState", state); _store.Save(order); }
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId) { return SaveDocument(order, orderPositions); }
        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId) { return SaveInt(drugGroup); }
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid) { return SaveInt(purchaseType); }
        public SavePurchaseResult SavePurchase(Purchase purchase, List<PurchasePosition> positions, Guid userId) { return new SavePurchaseResult { PurchaseId = SaveInt(purchase), PositionIds = positions.Select(SaveInt).ToList() }; }
    }
}

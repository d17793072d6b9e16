namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    /// <summary>
    /// Идентификаторы видов закупки (справочник PurchaseType), от которых зависит логика документов
    /// </summary>
    public enum PurchaseTypes
    {
        Аукцион = 1
    }
}

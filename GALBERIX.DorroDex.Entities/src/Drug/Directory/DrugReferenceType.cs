namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    /// <summary>
    /// Список, в который входит препарат (поле "Список" справочника): значения совпадают с
    /// ConstDirectory.ByteDrugTypeSource и с источником финансирования рецепта.
    /// </summary>
    public static class DrugReferenceType
    {
        /// <summary>Региональный список.</summary>
        public const byte Regional = 1;

        /// <summary>Федеральный список.</summary>
        public const byte Federal = 2;

        /// <summary>Оба списка.</summary>
        public const byte General = 3;
    }
}

/*
 * Holds one dosage-and-packing variant of a drug name and builds its display label.
 */
namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    public class DrugNameDosagePackingView
    {
        public int Id { get; set; }
        public int DrugNameId { get; set; }
        public int Packing { get; set; }
        public string Dosage { get; set; }

        public string DisplayName
        {
            // Dosage "10 мг" with Packing 20 gives "10 мг №20"; an empty Dosage gives "<нет> №20".
            get { return (string.IsNullOrEmpty(Dosage) ? "<нет>" : Dosage) + " №" + (string.IsNullOrEmpty(Packing.ToString()) ? "<нет>" : Packing.ToString()); }
        }
    }
}

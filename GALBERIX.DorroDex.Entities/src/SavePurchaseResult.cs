/*
 * Data-contract result that pairs one purchase id with a list of position ids.
 */
using System.Collections.Generic;

namespace GALBERIX.DorroDex.Entities
{
    [System.Runtime.Serialization.DataContract]
    public class SavePurchaseResult
    {
        [System.Runtime.Serialization.DataMember]
        public int PurchaseId;
        [System.Runtime.Serialization.DataMember]
        public List<int> PositionIds;
    }
}

/*
 * Reduces a DrugView list to one entry per GroupId, keeping the first item seen for each group.
 */
using System.Collections.Generic;
using System.Linq;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    public class DrugHelper
    {        
        /// <summary>
        /// Возвращает список DrugView уникальных по drug_name_group_id 
        /// </summary>
        public static List<DrugView> GetDrugViewGroups(List<DrugView> drugs)
        {
            Dictionary<int, DrugView> dict = new Dictionary<int, DrugView>();

            // The query is evaluated lazily inside the foreach, so ContainsKey sees keys added in
            // earlier iterations. For GroupIds 3, 5, 3 only the first 3 and the 5 are kept.
            foreach (DrugView dv in 
                from d in drugs
                where !dict.ContainsKey(d.GroupId) select d)
            {
                dict.Add(dv.GroupId, dv);
            }

            return dict.Values.ToList<DrugView>();
        }
               
    }
    
}

/*
 * Maps a drug-name directory record onto table columns through FieldMap attributes. The Name,
 * LatinName, MnnId and PharmTerGroupId setters clear the inherited Saved flag; Id, IsMnn and
 * Deleted do not. Save checks required fields, then looks up other records with the same name and
 * MNN flag, then stores the record through the proxy and keeps the returned id. SaveDrugNameList
 * repeats the lookup for a batch and adds a check for duplicates inside the list. It then assigns
 * the returned ids by position.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    ///<summary>
    ///Класс, представляющий наименование лекарственного средства
    ///</summary>
    [CacheableDirectory(600)]
    [DataContract]
    [TableMap("gtbenefit.Наименование_ЛС")]
    public class DrugName : Directory<DrugName>
    {
        ///<summary>
        ///Идентификатор наименования
        ///</summary>
        [FieldMap("id", true, true)]
        [DataMember]
        private int? _id;

        ///<summary>
        ///Наименование
        ///</summary>
        [DataMember]
        [FieldMap("Русское_наименование")]
        private string _name;

        ///<summary>
        ///Латинское наименование
        ///</summary>
        [DataMember]
        [FieldMap("Латинское_наименование")]
        private string _latinName;

        ///<summary>
        ///Является ли МНН
        ///</summary>
        [DataMember]
        [FieldMap("Является_МНН")]
        private bool _isMnn = false;

        ///<summary>
        ///Идентификатор связанного МНН
        ///</summary>
        [DataMember]
        [FieldMap("МНН_ID")]
        private int? _mnnId;

        ///<summary>
        ///Идентификатор фармтерапевтической группы
        ///</summary>
        [DataMember]
        [FieldMap("pharm_ter_group_id")]
        private int? _pharmTerGroupId;

        ///<summary>
        ///Удалено
        ///</summary>
        [DataMember]
        [FieldMap("Удален")]
        private bool _deleted = false;

        public override object Identifier
        {
            // The boxed nullable id is null until an id is assigned, for example by Save.
            get { return _id; }
        }

        public int? Id
        {
            get { return _id;}
            set { _id = value; }
        }
         
        public string Name
        {
            get { return _name; }
            set 
            { 
                _name = value;
                Saved = false;
            }
        }

        public string LatinName
        {
            get { return _latinName; }
            set 
            { 
                _latinName = value;
                Saved = false;
            }
        }

        public bool IsMnn
        {
            get { return _isMnn; }
            set { _isMnn = value; }
        }

        public int? MnnId
        {
            get { return _mnnId; }
            set
            {
                _mnnId = value;
                Saved = false;
            }
        }

        public int? PharmTerGroupId
        {
            get { return _pharmTerGroupId; }
            set 
            { 
                _pharmTerGroupId = value;
                Saved = false;
            }
        }

        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }


        public DrugName(IBenefitProxy proxy) : base(proxy) { }
        public DrugName() : base() { }

        /// <summary>
        /// Method is used to save the list of drugNames
        /// </summary>
        public static void SaveDrugNameList(IBenefitProxy dataProxy, List<DrugName> drugNames)
        {
            ValidationResults vr = new ValidationResults();

            // The outer loop stops one short because the last item has no later items to compare
            // with. The break reports each earlier occurrence once. Names A, B, A, A give two
            // messages for A: i=0 matches j=2, and i=2 matches j=3. The match is exact and
            // case-sensitive.
            for(int i=0; i<drugNames.Count-1; i++){
                DrugName dn = drugNames[i];

                for (int j = i + 1; j < drugNames.Count; j++)
                {
                    if (dn.Name == drugNames[j].Name)
                    {
                        vr.AddResult(new ValidationResult("Наименование \"" + dn.Name + "\" введено более одного раза", null, null, null, null));
                        break;
                    }
                }
            }

            // The cached DrugName directory is cleared before the lookups below.
            Directory<DrugName>.ClearCache();      
            foreach (DrugName drugName in drugNames)
            {
                // Field names here are the private field names. A name counts as taken only by
                // another record with the same name and the same MNN flag. Excluding the item's
                // own id lets an existing record be saved again under its current name.
                LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                lo.Conditions.Add(new Condition("_name", Comparison.Equal, drugName.Name));
                lo.Conditions.Add(new Condition("_isMnn", Comparison.Equal, drugName.IsMnn));

                if (drugName._id != null)
                    lo.Conditions.Add(new Condition("_id", Comparison.NotEqual, drugName._id));

                List<DrugName> existingDrugs = DrugName.Get(dataProxy, lo);
                if (existingDrugs != null && existingDrugs.Count != 0)
                {
                    vr.AddResult(new ValidationResult("Наименование \"" + drugName.Name + "\" уже существует", null, null, null, null));
                    continue;
                }
            }

            // All messages from both checks are gathered before this throw, so the caller sees
            // every problem at once and nothing is saved.
            if (!vr.IsValid) throw new BusinessLogicException(vr);

            // The returned ids are read by index, so they are expected in the same order and count
            // as drugNames.
            List<int> newIds = dataProxy.SaveDrugNameList(drugNames, User.Instance.UserId);

            for (int i = 0; i < drugNames.Count; i++)
                drugNames[i].Id = newIds[i];
        }

        /// <summary>
        /// Method is used to save current drug name
        /// </summary>
        public void Save(IBenefitProxy dataProxy)
        {
            ValidationResults vr = new ValidationResults();


            // IsNullOrEmpty lets a whitespace-only name pass.
            if (string.IsNullOrEmpty(_name))
            {
                vr.AddResult(new ValidationResult("Необходимо указать наименование", null, null, null, null));
            }
            if (string.IsNullOrEmpty(_latinName))
            {
                vr.AddResult(new ValidationResult("Необходимо указать латинское наименование", null, null, null, null));
            }                       

            // A name that is not itself an MNN must reference one.
            if (!IsMnn && _mnnId == null)
            {
                vr.AddResult(new ValidationResult("Необходимо указать МНН", null, null, null, null));
            }

            // Failing here avoids a database lookup with a missing name. The results are then
            // reset so the next throw carries only the uniqueness message.
            if (!vr.IsValid) throw new BusinessLogicException(vr);
            vr = new ValidationResults();

            // The same uniqueness rule as in SaveDrugNameList: same name and MNN flag, excluding
            // this record's own id when it has one.
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Add(new Condition("_name", Comparison.Equal, _name));
            lo.Conditions.Add(new Condition("_isMnn", Comparison.Equal, _isMnn));

            if (_id != null)
                lo.Conditions.Add(new Condition("_id", Comparison.NotEqual, _id));

            List<DrugName> existingDrugs = DrugName.Get(dataProxy, lo);            
            if (existingDrugs != null && existingDrugs.Count != 0)
            {
                vr.AddResult(new ValidationResult("Наименование \"" + _name + "\" уже существует", null, null, null, null));
            }

            if (!vr.IsValid) throw new BusinessLogicException(vr);

            // The returned id replaces _id, so a newly created record gets its identifier here.
            _id = DataProxy.SaveDrugName(this, User.Instance.UserId);
            
        }
       
    }
}

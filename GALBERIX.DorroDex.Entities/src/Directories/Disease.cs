/*
 * Represents one disease directory record mapped to a database table, with validation and saving
 * through the data proxy. Each private field carries a FieldMap column name, and the properties
 * expose those fields. Save checks that both code and name are set, then passes the record and the
 * current user's id to DataProxy.SaveDisease. A record without an id takes the id returned by that
 * call, and Saved is set to true afterwards.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Directories
{
    [DataContract]
	[TableMap("dbo.Диагнозы")]
    [CacheableDirectory(int.MaxValue)]
    public class Disease : Directory<Disease>
    {
        /// <summary>
        /// Nullable: null marks a record not yet stored, and Save checks this to decide whether to
        /// keep the returned id.
        /// </summary>
        [DataMember, FieldMap("id", true, true)]
        private Guid? _id;
        /// <summary>
        /// Defaults to Guid.Empty, so a record with no category assigned carries the empty Guid
        /// rather than null.
        /// </summary>
        [DataMember, FieldMap("Категории диагнозов ID")]
        private Guid _diseaseCategory = Guid.Empty;
        [DataMember, FieldMap("Код")]
        private string _code;
        [DataMember, FieldMap("Полное наименование")]
        private string _name;
        [DataMember, FieldMap("deleted")]
        private bool _deleted;

        public Guid? Id 
		{ 
			get { return _id; } 
			set { _id = value; } 
		}
        
        public Guid DiseaseCategory
        {
            get { return _diseaseCategory; }
            set { _diseaseCategory = value; }
        }
        
        public string Code 
		{ 
			get { return _code; } 
			set { _code = value; } 
		}
        
        public string Name 
		{ 
			get { return _name; } 
			set { _name = value; } 
		}
        
        public bool Deleted 
        {	
        	get { return _deleted; } 
        	// Unlike the other setters, this one marks the record unsaved, and only when the value
        	// actually changes, so assigning the same value leaves Saved alone.
        	set 
        	{ 
        		if( _deleted != value )
        		{
        			_deleted = value;
        			Saved = false;
        		}
        	} 
        }

        public string CodePlusName
        {
            // Example: code "A01" and name "Cold" give "(A01) Cold"; a null part concatenates as
            // empty, giving "() Cold".
            get { return "(" + _code + ") " + _name; }
        }

        public override object Identifier
        {
            get { return _id; }
        }


        public Disease( IBenefitProxy proxy ) : base( proxy )
        {
        }

        public Disease()
        {
        }
        
        public void Save()
        {
        	// Both checks run before any proxy call, so an invalid record is never sent and Saved
        	// keeps its previous value.
        	if(string.IsNullOrEmpty(_code))
        		throw new BusinessLogicException("Не задан код");
        	
        	if(string.IsNullOrEmpty(_name))
        		throw new BusinessLogicException("Не задано наименование");
        	
        	// Both branches save the same way; only a record without an id stores the returned
        	// value, so an existing id is never replaced.
        	if( !this._id.HasValue )
				_id = DataProxy.SaveDisease( this, User.Instance.UserId );
			else
				 DataProxy.SaveDisease( this, User.Instance.UserId );
			
			Saved = true;        	
        }
    }
}

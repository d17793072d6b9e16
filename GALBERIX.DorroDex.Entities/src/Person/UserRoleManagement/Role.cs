/*
 * Role record with a nullable int id and a name, loaded from the table named in TableMap. It also
 * exposes the list of actions assigned to it, which comes from the service rather than from a
 * column. Save, AddAction and RemoveAction all go through DataProxy with the current user's id.
 * The two action calls set a flag so the next Actions read fetches a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Person.UserRoleManagement
{
    [DataContract, Cacheable(3), TableMap("[gtbenefit].[Роль]")]
    public class Role : Directory<Role>
    {

        [DataMember, FieldMap("id")]
        private int? _id;
        [DataMember, FieldMap("Наименование")]
        private string _name;
        /// <summary>
        /// Starting true is what makes the first read with a proxy fetch, because _actions begins
        /// as an empty list rather than null.
        /// </summary>
        private bool _actionsChanged = true;

        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get
            {
                return _id;
            }
            set { _id = value; }
        }       

        [Field("Роль")]
        public string Name
        {
            get 
            {
                return _name;
            }
            set 
            {
                // Only a real change marks the role unsaved, while any assignment, even null, does
                // so when there is no name yet. The string Equals used here is an ordinal
                // comparison.
                if (_name == null || !_name.Equals(value))
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Without a proxy the cached list is returned, initially empty. With a proxy it fetches on
        /// the first read and again after AddAction or RemoveAction. The change flag is cleared
        /// even when no fetch happened.
        /// </summary>
        public List<Action> Actions
        {
            get
            {
                if (DataProxy != null)
                {
                    if (_actions == null || _actionsChanged)
                    {
                        _actions = DataProxy.GetActionsForRole(this, User.Instance.UserId);
                    }
                }
                _actionsChanged = false;
                return _actions;
            }
        }

        private List<Action> _actions = new List<Action>();
        
        public Role():base(null){}     

        public Role(IBenefitProxy proxy)
            : base(proxy)
        { }

        public int Save()
        {
          // The id returned by SaveRole replaces _id for new and existing roles alike, and
          // Id.Value then returns it.
          int newId = DataProxy.SaveRole(this, User.Instance.UserId);
          _id = newId;
          return Id.Value;
        }

        public void AddAction(Action action)
        {
            DataProxy.AddActionToRole(this, action, User.Instance.UserId);
            _actionsChanged = true;
        }

        public void RemoveAction(Action action)
        {
            DataProxy.RemoveActionFromRole(this, action, User.Instance.UserId);
            _actionsChanged = true;
        }
    }
}

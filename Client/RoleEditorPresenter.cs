/*
 * Edits a role's attributes. Setting the view wraps the role in an editable copy, binds the view
 * to it and listens for the view's Save event. Saving, from that event or TryToSaveEntity, stores
 * the copy and marks the copy and the original role as saved.
 */
using System;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.ValidationErrors;

namespace Client
{
  internal class RoleEditorPresenter : Presenter<IRoleEditorView>
  {
    private EditableObject<Role> _editableObject;
    private Role _role;

    protected override string GetCaption()
    {
      return "Изменение атрибутов роли";
    }
    
    protected override void OnViewSet()
    {
      base.OnViewSet();

      // The original object is kept so it can also be flagged saved once the copy is stored.
      _role = (Role)Entity;
      
      _editableObject = new EditableObject<Role>((Role)Entity);
      // A role with an Id already exists, so its copy starts as saved.
      if (_role.Id.HasValue)
      {
        _editableObject.Current.Saved = true;
      }
      Entity = _editableObject.Current;

      TypedView.Save += TypedView_Save;
      if (Entity != null)
      {
        if (Entity.GetType() == typeof (Role))
        {
          TypedView.BindingData.DataSource = _editableObject.Current;
        }
      }
    }

    protected override void TryToSaveEntity()
    {
      TypedView_Save(null, null);
    }

    private void TypedView_Save(object sender, EventArgs e)
    {
      try
      {
        _editableObject.Current.Save();
        _editableObject.Current.Saved = true;
        _editableObject.EndEdit();
        _role.Saved = true;
      }
      catch (Exception ex)
      {
        // Any save failure is rewrapped as a ProgramLogicException carrying only the message.
        OnException(new ProgramLogicException(ex.Message));
      }
    }


  }
}

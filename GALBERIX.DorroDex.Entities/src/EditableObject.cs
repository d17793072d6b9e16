/*
 * Keeps an original object unchanged while edits go to a clone in Current. EndEdit copies the
 * clone's fields back into the original, and CancelEdit discards the edits by cloning the original
 * again.
 */
using System;
using GALBERIX.ValidationErrors;
using System.Reflection;

namespace GALBERIX.DorroDex.Entities
{
    public class EditableObject<TObjectType> where TObjectType : ICloneable, new ()
    {
        /// <summary>
        /// Редактируемый объект
        /// </summary>
        public TObjectType Current
        {
            get;
            private set;
        }

        private readonly TObjectType _original;

        public EditableObject(TObjectType objectInst)
        {
            if (objectInst != null)
            {
                _original = objectInst;

                BeginEdit();
                return;
            }
            // The null cast selects the overload taking a message and an inner exception, so the
            // text is the message, not a parameter name.
            throw new ArgumentNullException("Объект objectInst должен быть не null", (Exception)null);
        }

        private void BeginEdit()
        {
            Current = (TObjectType)_original.Clone();
        }

        public void CancelEdit()
        {
            BeginEdit();
        }

        public void EndEdit()
        {
            Copy(Current, _original);
        }

        private static void Copy(TObjectType fromObject, TObjectType toObject)
        {
            // Takes the public and private instance fields of TObjectType, but this call does not
            // return private fields declared on base classes. Values are copied as they are, so
            // reference fields end up shared by Current and the original.
            var fieldInfos = typeof(TObjectType).GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            foreach (var fieldInfo in fieldInfos)
            {
                fieldInfo.SetValue(toObject, fieldInfo.GetValue(fromObject));
            }
        }
    }
}

namespace GALBERIX.DorroDex.Entities
{
/// <summary>
/// Действия над объектом.
/// </summary>
public enum EntityAction : short
    {
        /// <summary>
        /// Underlying type is short; DELETE being zero makes it the default value of an
        /// uninitialized field.
        /// </summary>
        DELETE = 0,
        ADD = 1,
        SAVE = 2
}
}

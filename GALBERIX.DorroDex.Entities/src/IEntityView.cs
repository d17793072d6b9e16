/*
 * Implementers hand out an Entity and a Type through two parameterless methods.
 */
using System;

namespace GALBERIX.DorroDex.Entities
{
    public interface IEntityView
    {
        Entity GetExtendEntity();
        Type GetExtendEntityType();
    }
}

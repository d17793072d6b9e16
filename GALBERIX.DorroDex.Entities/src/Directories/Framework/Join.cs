/*
 * Plain holder of two property names and a type to join with.
 */
using System;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    class Join
    {
        public string IdPropertyName;

        public string ValuePropertyName;

        public Type JoinWithType;
    }
}

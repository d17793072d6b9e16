/*
 * Event arguments that carry a single EntityAction value, given at construction and settable
 * afterwards.
 */
using System;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class PatientArgs : EventArgs
    {
        public EntityAction Action { get; set; }
        public PatientArgs(EntityAction action)
        {
            Action = action;
        }
    }
}

/*
 * Plain data holder for what a prescription load returns. It has no logic, so callers fill and
 * read its public fields directly.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    class PrescriptionLoadResult
    {
        public Prescription Prescription;
        public List<DrugNameWithCount> dnwc;
        public List<DoctorPermission> Employees;
        public List<PackingName> PackingNames;
        /// <summary>
        /// Nullable, so it can stay null when no id is set.
        /// </summary>
        public Guid? LastDoctorId;
        public List<ExpirationDate> ExpirationDates;
    }
}

/*
 * Holds act parameters read from the table named in TableMap: four text values, each mapped to a
 * column and exposed through a read-write property, with no identifying key. Callers fill the
 * properties, and Save passes the whole object to DataProxy.SaveHCUActParameters.
 */
using System.Runtime.Serialization;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities
{
    /// <summary>
    /// No id column is mapped, so Identifier has no key to return.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[HCUActParameters]")]
    public class HCUActParameters : Directory<HCUActParameters>
    {
        #region Поля

        /// <summary>
        /// Основание
        /// </summary>
        [FieldMap("Document")]
        [DataMember]
        private string _document = null;

        /// <summary>
        /// Контрагент
        /// </summary>
        [FieldMap("Contractor")]
        [DataMember]
        private string _contractor = null;

        /// <summary>
        /// Должность
        /// </summary>
        [FieldMap("Position")]
        [DataMember]
        private string _position = null;

        /// <summary>
        /// ФИО
        /// </summary>
        [FieldMap("FIO")]
        [DataMember]
        private string _fio = null;

        #endregion

        #region Свойства методы

        /// <summary>
        /// Основание
        /// </summary>
        public string Document
        {
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Контрагент
        /// </summary>
        public string Contractor
        {
            get { return _contractor; }
            set { _contractor = value; }
        }

        /// <summary>
        /// Должность
        /// </summary>
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// ФИО
        /// </summary>
        public string FIO
        {
            get { return _fio; }
            set { _fio = value; }
        }

        /// <summary>
        /// Идентификатор записи - в данном случае отсутствует
        /// </summary>
        public override object Identifier
        {
            // Always null, so nothing in this class tells one saved set of parameters apart from
            // another.
            get { return null; }
        }

        /// <summary>
        /// Сохранение параметров акта
        /// </summary>
        public void Save()
        {
            // Nothing is read back from this call, so unlike a save that assigns a new id, the
            // object's fields stay exactly as they were.
            DataProxy.SaveHCUActParameters(this);
        }

        #endregion
    }
}

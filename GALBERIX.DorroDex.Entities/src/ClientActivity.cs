/*
 * Read-only entity over a view of client activity entries, each with its user name, date, error
 * type, client version and text. Every field is filled from the mapped view columns. The class has
 * no constructor or setters of its own, so instances are only read, never edited.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities
{
    [TableMap("gtbenefit.VW_Клиентская_активность")]
    [DataContract]
    public class ClientActivity : Directories.Framework.Directory<ClientActivity>
    {
        [DataMember]
        [FieldMap("id")]
        private Int64 _id;
        [DataMember]
        [FieldMap("Имя_пользователя")]
        private String _username;
        [DataMember]
        [FieldMap("Дата")]
        private DateTime _date;
        [DataMember]
        [FieldMap("Тип")]
        private String _errorType;
        [DataMember]
        [FieldMap("Версия_клиента")]
        private String _version;
        [DataMember]
        [FieldMap("Текст")]
        private String _text;

        /// <summary>
        /// The view's Int64 id serves as the identity, returned boxed as object.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        public Int64 Id
        {
            get { return _id; }
        }

        [Field("Имя пользователя")]
        public String Username
        {
            get { return _username; }
        }
        [Field("Дата")]
        public DateTime Date
        {
            get { return _date; }
        }
        [Field("Тип ошибки")]
        public String ErrorType
        {
            get { return _errorType; }
        }
        [Field("Версия клиента")]
        public String Version
        {
            get { return _version; }
        }
        [Field("Текст")]
        public String Text
        {
            get { return _text; }
        }
    }
}

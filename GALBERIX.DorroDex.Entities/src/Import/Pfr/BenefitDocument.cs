using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Import.Pfr
{
    /// <summary>
    /// Представляет информацию о документе, подтверждающем льготу.
    /// </summary>
    [DataContract]
    public class BenefitDocument
    {
        #region Геттеры, сеттеры

        /// <summary>
        /// Получает или задает код категории.
        /// </summary>
        /// <value>Код категории.</value>
        [DataMember]
        public string CategoryCode { get; set; }

        /// <summary>
        /// Получает или задает название типа документа.
        /// </summary>
        /// <value>Название типа документа.</value>
        [DataMember]
        public string DocumentTypeName { get; set; }

        /// <summary>
        /// Получает или задает серию документа.
        /// </summary>
        /// <value>Серия документа.</value>
        [DataMember]
        public string Series { get; set; }

        /// <summary>
        /// Получает или задает номер документа.
        /// </summary>
        /// <value>Номер документа.</value>
        [DataMember]
        public string Number { get; set; }

        /// <summary>
        /// Получает или задает наименование органа, выдавшего документ.
        /// </summary>
        /// <value>Наименование органа, выдавшего документ.</value>
        [DataMember]
        public string Issuer { get; set; }

        /// <summary>
        /// Получает или задает дату выдачи документа.
        /// </summary>
        /// <value>Дата выдачи документа.</value>
        [DataMember]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// Получает или задает дату начала действия документа.
        /// </summary>
        /// <value>Дата начала действия документа.</value>
        [DataMember]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Получает или задает дату окончания действия документа.
        /// </summary>
        /// <value>Дата окончания действия документа.</value>
        [DataMember]
        public DateTime? FinishDate { get; set; }

        /// <summary>
        /// Получает или задает флаг, указывающий на то, что документ является активным.
        /// </summary>
        [DataMember]
        public bool Active { get; set; }

        #endregion 
    }
}

/*
 * Read-only view of a certificate row from VW_Certificate that can hand back the full Certificate
 * entity behind it. Field attributes label the values shown to users. GetExtendEntity and
 * GetExtendEntityType provide the IEntityView link from the view to that entity, using the same
 * id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug
{
    [TableMap("[gtbenefit].[VW_Certificate]")]
    [DataContract]
    public class CertificateView : Directory<CertificateView>, IEntityView 
    {
        public CertificateView(IBenefitProxy proxy) : base(proxy) {}

        public CertificateView() {}

        [DataMember]
        [FieldMap("id")]
        private int _id;

        /// <summary>
        /// Boxes the int id, so Identifier is never null; for an unloaded view it is 0.
        /// </summary>
        public override object Identifier { get { return _id; } }

        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Номер декларации
        /// </summary>
        [Field("Номер декларации")]
        public string Number { get { return _number; } }

        /// <summary>
        /// Starts as an empty string, so an unfilled number reads as "" rather than null. The
        /// registration organisation name does the same, while the other strings start as null.
        /// </summary>
        [DataMember]
        [FieldMap("Number")]
        private string _number = "";

        /// <summary>
        /// Дата регистрации
        /// </summary> 
        [DataMember]
        [FieldMap("StartDate")]
        private DateTime? _startDate;

        [Field("Дата регистрации декларации")]
        public DateTime? StartDate { get { return _startDate; } }

        /// <summary>
        /// Дарата окончания действия
        /// </summary>

        [FieldMap("FinishDate")]
        [DataMember]
        private DateTime? _finishDate;

        [Field("Дата окончания действия")]
        public DateTime? FinishDate { get { return _finishDate; } }

        /// <summary>
        /// Декларант
        /// </summary>
        [FieldMap("DeclaratorName")]
        [DataMember]
        private string _declaratorName;

        /// <summary>
        /// The property named DeclaratorId returns the declarator name text from the DeclaratorName
        /// column.
        /// </summary>
        [Field("Декларант")]
        public string DeclaratorId { get { return _declaratorName; } }
 
        [DataMember]
        [FieldMap("RegisterOrganizationName")]
        private string _registerOrganizationName = "";

        /// <summary>
        /// Орган регистрации
        /// </summary>
        [Field("Орган регистрации декларации")]
        public string RegisterOrganizationName { get { return _registerOrganizationName; } }

        /// <summary>
        /// Сертификат о регистрации
        /// </summary>
        [FieldMap("RegistrationCertificate")]
        [DataMember]
        private string _registrationCertificate;

        /// <summary>
        /// Carries no Field display attribute, unlike the other public values.
        /// </summary>
        public string RegistrationCertificate { get { return _registrationCertificate; } }

        /// <summary>
        /// Дает ссылку на сущность по которуму данное представление цептурированно.
        /// </summary>
        /// <returns>Значение ссылка на сущность по которуму данное представление цептурированно.</returns>
        public Entity GetExtendEntity()
        {
            // Looks up Certificate through the view's DataProxy, with an equality condition on the
            // same id.
            List<Certificate> certificate = Directory<Certificate>.Get(DataProxy,
                new Condition("_id", Comparison.Equal, Id));

            // Exactly one match is required. Finding none and finding two or more both raise the
            // same exception, so callers cannot tell the two cases apart by type.
            if(certificate.Count == 1)
                return certificate[0];
            throw new Exception("Не найдено сертификата по данному представлению или найдено более одного.");            
        }


        /// <summary>
        /// Дает тип сущности связанной с данным представлением.
        /// </summary>
        /// <returns>Значение типа объекта сущности.</returns>
        public Type GetExtendEntityType()
        {
            return typeof(Certificate);
        }
    }
}

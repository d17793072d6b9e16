/*
 * Request template stored in the table named in TableMap. The scalar fields map to columns, while
 * the organization list and the drug group list exist only in memory and are stored in the body
 * column as XML text. ToXml packs both lists into one document, and FromXml unpacks _xml back into
 * them. The lists stay empty until FromXml is called. Save writes the template through DataProxy
 * and first builds _xml if it is still null. DrugGroupTemplate is the data contract for one group
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;


namespace GALBERIX.DorroDex.Entities.Orders
{
    /// <summary>
    /// Шаблон заявки
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[OrderTemplate]")]
    public class OrderTemplate : Directory<OrderTemplate>
    {
        #region Поля

        /// <summary>
        /// Null marks a template that has not been saved yet; Save checks this to decide whether to
        /// keep the id the proxy returns.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private int? _id;

        [FieldMap("createDate")]
        [DataMember]
        private DateTime _date;

        [FieldMap("year")]
        [DataMember]
        private int _year;

        [FieldMap("halfYear")]
        [DataMember]
        private byte _halfYear;

        [FieldMap("budget")]
        [DataMember]
        private byte _budget;

        /// <summary>
        /// Holds the serialized lists. Once it is non-null, Save sends it as it stands and does not
        /// rebuild it from the lists.
        /// </summary>
        [FieldMap("body")]
        [DataMember]
        private string _xml;

        /// <summary>
        /// Neither list has a FieldMap or a DataMember, so both reach storage only through _xml.
        /// </summary>
        private List<Organizations.Organization> _orgList;

        private List<DrugGroupTemplate> _drugGrpupList;

        #endregion Поля

        #region фунции и методы

        /// <summary>
        /// The cast selects the base constructor that takes an IBenefitProxy, passing no proxy.
        /// </summary>
        public OrderTemplate(): base((IBenefitProxy)null)
        {
        }

        public OrderTemplate(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public override object Identifier
        {
            get
            {
                return this._id;
            }
        }

        public int? Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        public int Year
        {
            get
            {
                return _year;
            }
            set
            {
                _year = value;
            }
        }

        public byte HalfYear
        {
            get
            {
                return _halfYear;
            }
            set
            {
                _halfYear = value;
            }
        }

        public byte Budget
        {
            get
            {
                return _budget;
            }
            set
            {
                _budget = value;
            }
        }

        public string Xml
        {
            get
            {
                return this._xml;
            }
            set
            {
                this._xml = value;
            }
        }
        
        public List<Organizations.Organization> OrgList
        {
            get
            {
                // Replaces a null list, including one assigned through the setter, with a new
                // empty list, so callers never receive null.
                return _orgList = _orgList ?? new List<Organizations.Organization>();
            }
            set
            {
                this._orgList = value;
            }
        }

        public List<DrugGroupTemplate> DrugGrpupList
        {
            get
            {
                return _drugGrpupList = _drugGrpupList ?? new List<DrugGroupTemplate>();
            }
        }

        /// <summary>
        /// Builds a root element holding an organizations element, with one organization element
        /// per entry, and a drugGrpups element, with one drugGrpup element per group.
        /// DataContractSerializer writes each item to a memory stream. The resulting XML text is
        /// assigned as InnerText, so it is stored escaped inside its element rather than as child
        /// elements. For example, two organizations and no groups give two organization elements
        /// and an empty drugGrpups element.
        /// </summary>
        private System.Xml.XmlDocument ToXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root1 = doc.CreateElement("root");
            doc.AppendChild(root1);

            System.Xml.XmlElement orgRoot = doc.CreateElement("organizations");
            root1.AppendChild(orgRoot);
            foreach (Organizations.Organization organ in this.OrgList)
            {
                System.Xml.XmlElement node = doc.CreateElement("organization");
                System.Runtime.Serialization.DataContractSerializer serializer = 
                    new System.Runtime.Serialization.DataContractSerializer(typeof(Organizations.Organization));
                System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                // The reader is created before the write, but it reads only after Position is
                // reset to 0, so ReadToEnd returns the whole serialized object.
                System.IO.StreamReader reader = new System.IO.StreamReader(mStream);
                serializer.WriteObject(mStream, organ);
                mStream.Position = 0;
                node.InnerText = reader.ReadToEnd();
                
                reader.Close();
                mStream.Close();
                orgRoot.AppendChild(node);
            }

            System.Xml.XmlElement grpRoot = doc.CreateElement("drugGrpups");
            root1.AppendChild(grpRoot);
            foreach (DrugGroupTemplate grp in this.DrugGrpupList)
            {
                System.Xml.XmlElement node = doc.CreateElement("drugGrpup");
                System.Runtime.Serialization.DataContractSerializer serializer = 
                    new System.Runtime.Serialization.DataContractSerializer(typeof(DrugGroupTemplate));
                System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                System.IO.StreamReader reader = new System.IO.StreamReader(mStream);
                serializer.WriteObject(mStream, grp);
                mStream.Position = 0;
                node.InnerText = reader.ReadToEnd();
                
                reader.Close();
                mStream.Close();
                grpRoot.AppendChild(node);
            }
            
            return doc;
        }

        public void FromXml()
        {
            if (_xml == null)
            {
                return;
            }

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities referenced by
            // the stored text.
            doc.XmlResolver = null;
            doc.InnerXml = _xml;

            // Children other than organizations and drugGrpups are ignored. For each entry,
            // InnerText, which the parser unescapes, gives back the serializer output that ToXml
            // stored.
            foreach (System.Xml.XmlNode item in doc.DocumentElement.ChildNodes)
            {
                if (item.Name == "organizations")
                {
                    // Entries are appended to OrgList without clearing it first, so calling this
                    // twice on the same instance adds every organization a second time.
                    foreach (System.Xml.XmlNode currentNode in item.ChildNodes)
                    {
                        System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                        System.IO.StreamWriter writer = new System.IO.StreamWriter(mStream);
                        writer.Write(currentNode.InnerText);
                        // Flush pushes the buffered text into mStream before Position is reset and
                        // ReadObject reads it. Without it, the stream could be empty or
                        // incomplete.
                        writer.Flush();
                        
                        System.Runtime.Serialization.DataContractSerializer serializer =
                            new System.Runtime.Serialization.DataContractSerializer(typeof(Organizations.Organization));

                        mStream.Position = 0;
                        Organizations.Organization organ = (Organizations.Organization)serializer.ReadObject(mStream);
                        this.OrgList.Add(organ);

                        writer.Close();
                        mStream.Close();
                    }
                }
                else if (item.Name == "drugGrpups")
                {
                    foreach (System.Xml.XmlNode currentNode in item.ChildNodes)
                    {
                        System.IO.MemoryStream mStream = new System.IO.MemoryStream();
                        System.IO.StreamWriter writer = new System.IO.StreamWriter(mStream);
                        writer.Write(currentNode.InnerText);
                        writer.Flush();

                        System.Runtime.Serialization.DataContractSerializer serializer =
                            new System.Runtime.Serialization.DataContractSerializer(typeof(DrugGroupTemplate));

                        mStream.Position = 0;
                        DrugGroupTemplate grp = (DrugGroupTemplate)serializer.ReadObject(mStream);
                        this.DrugGrpupList.Add(grp);

                        writer.Close();
                        mStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// _xml is built from the lists only when it is null. After FromXml or a direct assignment
        /// to Xml, later list changes are not saved unless Xml is set back to null first.
        /// </summary>
        public void Save()
        {
            if (this._xml == null)
            {
                this._xml = this.ToXml().InnerXml;
            }
            // For a template without an id, the id returned by SaveOrderTemplate is stored, so the
            // next Save takes the other branch. The current user's id from User.Instance is passed
            // in both branches.
            if (!this._id.HasValue)
            {
                this._id = DataProxy.SaveOrderTemplate(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveOrderTemplate(this, User.Instance.UserId);
            }
        }

        /// <summary>
        /// Источник финансирования
        /// </summary>
        [Field("Источник финансирования")]
        public string BudgetStr
        {
            get
            {
                // A budget of 1 maps to the regional text and 2 to the federal text. A budget of 0
                // or any other value falls through to the not-set text.
                if (_budget == 1)
                {
                    return "Региональный бюждет";
                }
                
                if (_budget == 2)
                {
                    return "Федеральный бюджет";
                }

                return "Не задан";
            }
        }

        #endregion
    }

    /// <summary>
    /// Группа в шаблоне заявки
    /// </summary>
    [DataContract]
    public class DrugGroupTemplate
    {
        /// <summary>
        /// Every property here is a DataMember, so all four appear in the serializer output that
        /// ToXml stores. RegNo is a non-nullable int and reads back as 0 when it was never set.
        /// </summary>
        [DataMember]
        public int? GroupId { get; set; }

        [DataMember]
        public int? PhGroup665Id { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public int RegNo	{ get; set; }
    }
}

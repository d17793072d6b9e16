/*
 * Carries one imported person row over DataContract serialization. DateOfBirth is not nullable, so
 * a missing value arrives as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Import.Foms
{
  [DataContract]
  public class Record
  {
    [DataMember]
    public string Fio { get; set; }

    [DataMember]
    public string Sex { get; set; }

    [DataMember]
    public DateTime DateOfBirth { get; set; }

    [DataMember]
    public string Snils { get; set; }

    [DataMember]
    public string PolicyNumber { get; set; }
  }
}

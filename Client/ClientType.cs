/*
 * Declares the AddCertificateEventHandler delegate type, which takes an AddCertificateEventArgs,
 * and the ClientType enumeration, whose values are stored as short.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using System.Data.SqlClient;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Organizations;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    public delegate void AddCertificateEventHandler(AddCertificateEventArgs args);
    

    public enum ClientType : short
    {
        Pharmacy = 0,
        /// <summary>
        /// Values after Pharmacy number on implicitly, so Warehouse is 1, Hcu is 2 and Admin is 3.
        /// </summary>
        Warehouse,
        Hcu,
        Admin
    }
}

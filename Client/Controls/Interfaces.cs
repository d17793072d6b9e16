/*
 * Defines one handler type shared by the search-control and report-parameter contracts, so that
 * starting a search and submitting report parameters both pass SearchEventArgs to subscribers.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using GALBERIX.DorroDex.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrintingLinks;

namespace Client.Controls
{
    #region SearchEventArgs
    public delegate void SearchEventHandler(SearchEventArgs args);
    #endregion

    #region IEntitySearch
    public interface IEntitySearch		
    {
        event SearchEventHandler SearchBegin;
        /// <summary>
        /// The caller passes in the composite link it prints, and the control adds its header to
        /// that link.
        /// </summary>
        void PrintHeader(CompositeLink CompositeLink);
    }
    #endregion

    #region IReportParametersControl
    public interface IReportParametersControl
    {
        event SearchEventHandler SubmitReportParams;
    }
    #endregion

}

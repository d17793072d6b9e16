/*
 * Presenter captioned "Заявка". Once the view is attached and an entity is set, it only refreshes
 * the report viewer; it sets no report path or data sources itself.
 */
using GALBERIX.DorroDex.Entities.Documents;

namespace Client
{
    class PurchaseReportPresenter : Presenter<IReportView>
    {

        protected override string GetCaption()
        {
            return "Заявка";
        }        

        protected override void OnViewSet()
        {
            base.OnViewSet();

            LoadData();
        }

        private void LoadData()
        {
            if (Entity != null)
            {
                TypedView.EntityReportViewer.RefreshReport();

            }
        }
    }
}

using System;
using DevExpress.XtraReports.UI;
using GALBERIX.DorroDex.Entities.Inventory;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Типовой рабочий элемент для формирования отчетов инвентаризации
    /// </summary>
    class InventoryReportsWorkItem<ReportType> : WorkItem
        where ReportType : XtraReport, IInventoryReport
    {

        /// <summary>
        /// Возвращает новый экземпляр класса типового рабочего элемента
        /// </summary>
        /// <param name="inventory">Ссылка на описывающий инвентаризацию объект-сущность</param>
        /// <param name="printCounts">Признак необходимости печати однотипных отчетов, расчитанных на более чем одно место</param>
        public InventoryReportsWorkItem(InventoryDocument inventory, Boolean printCounts)
        {
            // The presenter gets its data before the view is attached, because attaching the view
            // starts the presenter's work.
            Presenter = new InventoryReportsPresenter();
            ((InventoryReportsPresenter)Presenter).Inventory = inventory;
            ((InventoryReportsPresenter)Presenter).PrintCounts = printCounts;

            IInventoryReportsView v = new Client.Reports.Inventory.InventoryReportsPanel();
            // The report type is built through its public parameterless constructor; without one,
            // Report is null.
            v.Report = CreateObjects<XtraReport>(typeof(ReportType));
            
            // The panel must also implement IView or this cast throws.
            Presenter.View = (IView)v;

        }

        /// <summary>
        /// Возвращает новый экземпляр класса типового рабочего элемента
        /// </summary>
        /// <param name="inventory">Ссылка на описывающий инвентаризацию объект-сущность</param>
        public InventoryReportsWorkItem(InventoryDocument inventory)
        {
            Presenter = new InventoryReportsPresenter();
            ((InventoryReportsPresenter)Presenter).Inventory = inventory;

            IInventoryReportsView v = new Client.Reports.Inventory.InventoryReportsPanel();
            v.Report = CreateObjects<XtraReport>(typeof(ReportType));

            Presenter.View = (IView)v;
        }

        /// <summary>
        /// Возвращает экземпляр запрошенного класса
        /// </summary>
        /// <param name="realType">Тип требуемого класса</param>
        /// <returns>Объект-экземпляр требуемого класса</returns>
        private ReportControlType CreateObjects<ReportControlType>(Type realType)
        {
            System.Reflection.ConstructorInfo constructor;
            ReportControlType controlObject = default(ReportControlType);

            // Попытаемся найти определение конструктора для запрошенного типа
            constructor = realType.GetConstructor(Type.EmptyTypes);

            // Если конструктор найден... 
            if (constructor != null)
            {
                // Создаем экземпляр
                controlObject = (ReportControlType)constructor.Invoke(new object[] { });
            }
            return controlObject;
        }
    }
}

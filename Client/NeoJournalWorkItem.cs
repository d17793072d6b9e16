/*
 * Builds the neo journal screen by pairing a new NeoJournalPresenter with a NeoDrugJournaPanel
 * view. Unlike the other work items here, it carries no AllowMultiItems attribute.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    class NeoJournalWorkItem : WorkItem
    {
        public NeoJournalWorkItem()
        {
            IView v = new NeoDrugJournaPanel();
            Presenter = new NeoJournalPresenter();
            Presenter.View = v;            
        }
    }
}

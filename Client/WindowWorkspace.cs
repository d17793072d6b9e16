/*
 * Hosts each work item in its own modal form, sized to the item's view and titled with its
 * caption. Two close paths meet here: a work item that closes itself closes the form, and the
 * window's close box asks the work item whether it may close.
 */
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Рабочая область окон: элемент работы показывается модальным окном, которое закрывается
    /// вместе с ним; крестик окна спрашивает презентер, можно ли закрыться.
    /// </summary>
    public class WindowWorkspace : Workspace
    {
        protected override void Show(WorkItem workItem)
        {
            using (Form form = new Form())
            {
                // Set when the work item closed itself, so FormClosing does not ask it a second
                // time.
                bool closed = false;
                form.Text = workItem.Caption;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;
                form.ClientSize = workItem.View.Size;
                workItem.View.Dock = DockStyle.Fill;
                form.Controls.Add(workItem.View);
                workItem.Presenter.CaptionChanged += delegate { form.Text = workItem.Caption; };
                workItem.Closed += delegate
                {
                    closed = true;
                    form.Close();
                };
                form.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    // A close started by the user is cancelled when workItem.Close() returns
                    // false.
                    if (!closed)
                        e.Cancel = !workItem.Close();
                };
                // Blocks until the form closes. The using block then disposes the form, and with
                // it the view added as its child control.
                form.ShowDialog(Form.ActiveForm);
            }
        }

        protected override void Activate(WorkItem workItem)
        {
            workItem.View.FindForm().Activate();
        }
    }
}

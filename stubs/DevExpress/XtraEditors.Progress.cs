// Stand-in for the DevExpress WinForms library: DevExpress.XtraEditors MarqueeProgressBarControl
// (a running bar while the program waits) and its settings, built on a System.Windows.Forms ProgressBar.
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Как движется полоса бегущего индикатора.</summary>
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Настройки бегущего индикатора.</summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private bool _stopped;

        /// <summary>Полоса стоит.</summary>
        public bool Stopped
        {
            get { return _stopped; }
            set { _stopped = value; OnChanged(); }
        }

        public ProgressAnimationMode ProgressAnimationMode { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Бегущий индикатор: полоса движется, пока не остановлена (Properties.Stopped).</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _bar = new ProgressBar();

        public MarqueeProgressBarControl()
        {
            _bar.Dock = DockStyle.Fill;
            _bar.Style = ProgressBarStyle.Marquee;
            Controls.Add(_bar);
        }

        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMarqueeProgressBar();
        }

        protected override void OnPropertiesChanged()
        {
            _bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : 100;
            base.OnPropertiesChanged();
        }
    }
}

using System.Windows.Forms;
using App.Strings;

namespace App.Keywords
{
    /// <summary>
    /// The borderless window with the program's title, shown while the program starts.
    /// </summary>
    internal class SplashForm : Form
    {
        private Label titleLabel;

        public SplashForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The program sleeps while the splash is up, so the window is drawn here, once Show has
        /// focused it: under Mono, Update alone leaves it unpainted.
        /// </summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Font = new System.Drawing.Font(StringTable.FormFontName(), 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.titleLabel.Text = StringTable.MainFormTitle();
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.MainFormTitle();
            this.ResumeLayout(false);
        }
    }
}

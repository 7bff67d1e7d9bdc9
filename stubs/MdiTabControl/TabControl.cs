// Stand-in for the MdiTabControl library (not served by any package registry): a WinForms tab
// control whose pages are forms. Only the members Principal2 uses are here.
using System.Drawing;
using System.Windows.Forms;

namespace MdiTabControl
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl()
        {
            TabPages = new TabPageCollection(this);
        }

        public Color BorderColorDisabled { get; set; }

        public ToolStripRenderer MenuRenderer { get; set; }

        public Image TabCloseButtonImage { get; set; }

        public Image TabCloseButtonImageDisabled { get; set; }

        public Image TabCloseButtonImageHot { get; set; }

        public new TabPageCollection TabPages { get; }

        public class TabPageCollection
        {
            private readonly TabControl owner;

            internal TabPageCollection(TabControl owner)
            {
                this.owner = owner;
            }

            /// <summary>Shows the form inside a new page, which is selected; closing the form removes its page.</summary>
            public TabPage Add(Form form)
            {
                var page = new TabPage(form.Text);
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                page.Controls.Add(form);
                form.TextChanged += (s, e) => page.Text = form.Text;
                form.FormClosed += (s, e) => owner.Controls.Remove(page);
                owner.Controls.Add(page);
                owner.SelectedTab = page;
                form.Show();
                return page;
            }
        }
    }
}

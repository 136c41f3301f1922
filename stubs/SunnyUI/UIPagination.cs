// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Pager: a row of real Buttons ("&lt;" named btnPrev, one per page number named btnPage{n},
    /// "&gt;" named btnNext) and a label (lblPageInfo) reading "第 X / Y 页，共 N 条".
    /// ActivePage is 1-based and kept within [1, page count]. Setting it to a different page
    /// (pressing a button does that) raises PageChanged(this, null, ActivePage, PageSize).
    /// Setting TotalCount or PageSize never raises it: a page that falls outside the new page
    /// count is pulled back silently, so a handler may set them while answering PageChanged.
    /// </summary>
    public class UIPagination : Panel
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);

        public event OnPageChangeEventHandler PageChanged;

        private const int MaxPageButtons = 7;

        private readonly Button btnPrev;
        private readonly Button btnNext;
        private readonly Label lblPageInfo;
        private readonly List<Button> pageButtons = new List<Button>();
        private readonly Font boldFont;

        private int totalCount;
        private int pageSize = 20;
        private int activePage = 1;

        public UIPagination()
        {
            btnPrev = NewButton("btnPrev", "<");
            btnPrev.Click += (s, e) => ActivePage = activePage - 1;
            btnNext = NewButton("btnNext", ">");
            btnNext.Click += (s, e) => ActivePage = activePage + 1;
            lblPageInfo = new Label();
            lblPageInfo.Name = "lblPageInfo";
            lblPageInfo.AutoSize = true;
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            Controls.Add(lblPageInfo);
            boldFont = new Font(Font, FontStyle.Bold);
            for (int slot = 0; slot < MaxPageButtons; slot++)
            {
                Button button = NewButton("btnPageUnused" + slot, "");
                button.Click += (s, e) => ActivePage = (int)((Button)s).Tag;
                pageButtons.Add(button);
                Controls.Add(button);
            }
            RefreshPager();
        }

        public int TotalCount
        {
            get { return totalCount; }
            set
            {
                totalCount = Math.Max(0, value);
                activePage = ClampPage(activePage);
                RefreshPager();
            }
        }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = Math.Max(1, value);
                activePage = ClampPage(activePage);
                RefreshPager();
            }
        }

        public int ActivePage
        {
            get { return activePage; }
            set
            {
                int page = ClampPage(value);
                if (page == activePage)
                    return;
                activePage = page;
                RefreshPager();
                PageChanged?.Invoke(this, null, activePage, pageSize);
            }
        }

        public bool DisplayChange { get; set; }
        public bool DisplayJump { get; set; }
        public bool ShowSmartPager { get; set; }

        protected override Size DefaultSize
        {
            get { return new Size(600, 35); }
        }

        private int PageCount
        {
            get { return Math.Max(1, (totalCount + pageSize - 1) / pageSize); }
        }

        private int ClampPage(int page)
        {
            return Math.Max(1, Math.Min(page, PageCount));
        }

        private static Button NewButton(string name, string text)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(36, 26);
            return button;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PlaceChildren();
        }

        private void RefreshPager()
        {
            int pageCount = PageCount;
            int first = Math.Max(1, activePage - MaxPageButtons / 2);
            int last = Math.Min(pageCount, first + MaxPageButtons - 1);
            first = Math.Max(1, last - MaxPageButtons + 1);

            // The buttons are reused, never disposed: RefreshPager runs inside their Click.
            for (int slot = 0; slot < pageButtons.Count; slot++)
            {
                Button button = pageButtons[slot];
                int page = first + slot;
                button.Visible = page <= last;
                button.Name = page <= last ? "btnPage" + page : "btnPageUnused" + slot;
                button.Text = page.ToString();
                button.Tag = page;
                button.Font = page == activePage ? boldFont : Font;
            }
            btnPrev.Enabled = activePage > 1;
            btnNext.Enabled = activePage < pageCount;
            lblPageInfo.Text = "第 " + activePage + " / " + pageCount + " 页，共 " + totalCount + " 条";
            PlaceChildren();
        }

        private void PlaceChildren()
        {
            if (btnPrev == null)
                return;
            int x = 4;
            int top = Math.Max(0, (ClientSize.Height - btnPrev.Height) / 2);
            btnPrev.Location = new Point(x, top);
            x += btnPrev.Width + 4;
            foreach (Button button in pageButtons)
            {
                if (!button.Visible)
                    continue;
                button.Location = new Point(x, top);
                x += button.Width + 4;
            }
            btnNext.Location = new Point(x, top);
            x += btnNext.Width + 8;
            lblPageInfo.Location = new Point(x, Math.Max(0, (ClientSize.Height - lblPageInfo.Height) / 2));
        }
    }
}

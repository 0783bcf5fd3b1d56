// Stand-in for DotNetBar's Wizard and WizardPage: a header with the page title, the selected page, and
// Back, Next, Finish, Cancel and Help buttons that raise the page's and the wizard's events (either
// may cancel the move) and follow each page's button flags.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Wizard : UserControl
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 60 };
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label description = new Label { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button(), help = new Button();
        private WizardPage selectedPage;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            header.Controls.Add(description);
            header.Controls.Add(title);
            footer.Controls.AddRange(new Control[] { cancel, finish, next, back, help });
            Controls.Add(header);
            Controls.Add(footer);
            BackButtonText = "< Back";
            NextButtonText = "Next >";
            FinishButtonText = "Finish";
            CancelButtonText = "Cancel";
            HelpButtonText = "Help";
            back.Click += (sender, e) => Press(0, BackButtonClick, -1);
            next.Click += (sender, e) => Press(1, NextButtonClick, 1);
            finish.Click += (sender, e) => Press(2, FinishButtonClick, 0);
            cancel.Click += (sender, e) => Press(3, CancelButtonClick, 0);
            help.Click += (sender, e) => Press(4, HelpButtonClick, 0);
        }

        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event CancelEventHandler HelpButtonClick;

        public WizardPageCollection WizardPages { get; }

        public string BackButtonText { get { return back.Text; } set { back.Text = value; } }
        public string NextButtonText { get { return next.Text; } set { next.Text = value; } }
        public string FinishButtonText { get { return finish.Text; } set { finish.Text = value; } }
        public string CancelButtonText { get { return cancel.Text; } set { cancel.Text = value; } }
        public string HelpButtonText { get { return help.Text; } set { help.Text = value; } }
        public int FinishButtonTabIndex { get { return finish.TabIndex; } set { finish.TabIndex = value; } }
        private bool helpButtonVisible = true;

        public bool HelpButtonVisible
        {
            get { return helpButtonVisible; }
            set { helpButtonVisible = value; ShowPage(); }
        }

        public Font HeaderCaptionFont { get { return title.Font; } set { title.Font = value; } }
        public bool HeaderDescriptionVisible { get { return description.Visible; } set { description.Visible = value; } }
        public int HeaderHeight { get { return header.Height; } set { header.Height = value; } }
        public int HeaderTitleIndent { get { return title.Padding.Left; } set { title.Padding = new Padding(value, 0, 0, 0); } }
        public eWizardTitleImageAlignment HeaderImageAlignment { get; set; }
        public eWizardStyle ButtonStyle { get; set; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();

        public WizardPage SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; ShowPage(); }
        }

        internal void ShowPage()
        {
            if (selectedPage == null && WizardPages.Count > 0)
            {
                selectedPage = WizardPages[0];
            }
            foreach (WizardPage page in WizardPages)
            {
                page.Visible = page == selectedPage;
            }
            if (selectedPage == null)
            {
                return;
            }
            // Interior pages show the header with their title; the welcome and finish pages do not.
            header.Visible = selectedPage.InteriorPage;
            PerformLayout();
            int index = WizardPages.IndexOf(selectedPage);
            bool last = index == WizardPages.Count - 1;
            title.Text = selectedPage.PageTitle;
            description.Text = selectedPage.PageDescription;
            Set(back, selectedPage.BackButtonVisible, true, selectedPage.BackButtonEnabled, index > 0);
            Set(next, selectedPage.NextButtonVisible, true, selectedPage.NextButtonEnabled, !last);
            Set(finish, eWizardButtonState.Auto, true, selectedPage.FinishButtonEnabled, last);
            Set(cancel, selectedPage.CancelButtonVisible, true, selectedPage.CancelButtonEnabled, true);
            Set(help, selectedPage.HelpButtonVisible, helpButtonVisible, selectedPage.HelpButtonEnabled, true);
        }

        /// <summary>Each page takes the room between the header (when shown) and the buttons.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = header.Visible ? header.Height : 0;
            foreach (WizardPage page in WizardPages)
            {
                page.SetBounds(0, top, ClientSize.Width, ClientSize.Height - top - footer.Height);
            }
        }

                /// <summary>A page's flag decides when it is True or False; Auto leaves it to the wizard.</summary>
        private static void Set(Button button, eWizardButtonState visible, bool autoVisible, eWizardButtonState enabled, bool autoEnabled)
        {
            button.Visible = visible == eWizardButtonState.Auto ? autoVisible : visible == eWizardButtonState.True;
            button.Enabled = enabled == eWizardButtonState.Auto ? autoEnabled : enabled == eWizardButtonState.True;
        }

        /// <summary>Raises the page's event, then the wizard's; unless one cancels, moves by step.</summary>
        private void Press(int button, CancelEventHandler wizardEvent, int step)
        {
            WizardPage page = selectedPage;
            CancelEventArgs e = new CancelEventArgs();
            if (page != null)
            {
                page.Handlers[button]?.Invoke(page, e);
            }
            if (!e.Cancel)
            {
                wizardEvent?.Invoke(this, e);
            }
            int index = WizardPages.IndexOf(page) + step;
            if (!e.Cancel && step != 0 && index >= 0 && index < WizardPages.Count)
            {
                SelectedPage = WizardPages[index];
            }
        }

        public class WizardPageCollection : Collection<WizardPage>
        {
            private readonly Wizard wizard;

            internal WizardPageCollection(Wizard wizard)
            {
                this.wizard = wizard;
            }

            public void AddRange(WizardPage[] pages)
            {
                foreach (WizardPage page in pages)
                {
                    Add(page);
                }
            }

            protected override void InsertItem(int index, WizardPage page)
            {
                base.InsertItem(index, page);
                page.Wizard = wizard;
                wizard.Controls.Add(page);
                wizard.ShowPage();
            }
        }
    }

    public class WizardPage : Panel
    {
        internal Wizard Wizard;
        private eWizardButtonState backEnabled, backVisible, nextEnabled, nextVisible, finishEnabled, cancelEnabled, cancelVisible, helpEnabled, helpVisible;

        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event CancelEventHandler HelpButtonClick;

        /// <summary>The page's Back, Next, Finish, Cancel and Help handlers, in that order.</summary>
        internal CancelEventHandler[] Handlers
        {
            get { return new[] { BackButtonClick, NextButtonClick, FinishButtonClick, CancelButtonClick, HelpButtonClick }; }
        }

        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public bool InteriorPage { get; set; } = true;
        public bool AntiAlias { get; set; }
        public bool ThemeAware { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public eWizardButtonState BackButtonEnabled { get { return backEnabled; } set { backEnabled = value; Wizard?.ShowPage(); } }
        public eWizardButtonState BackButtonVisible { get { return backVisible; } set { backVisible = value; Wizard?.ShowPage(); } }
        public eWizardButtonState NextButtonEnabled { get { return nextEnabled; } set { nextEnabled = value; Wizard?.ShowPage(); } }
        public eWizardButtonState NextButtonVisible { get { return nextVisible; } set { nextVisible = value; Wizard?.ShowPage(); } }
        public eWizardButtonState FinishButtonEnabled { get { return finishEnabled; } set { finishEnabled = value; Wizard?.ShowPage(); } }
        public eWizardButtonState CancelButtonEnabled { get { return cancelEnabled; } set { cancelEnabled = value; Wizard?.ShowPage(); } }
        public eWizardButtonState CancelButtonVisible { get { return cancelVisible; } set { cancelVisible = value; Wizard?.ShowPage(); } }
        public eWizardButtonState HelpButtonEnabled { get { return helpEnabled; } set { helpEnabled = value; Wizard?.ShowPage(); } }
        public eWizardButtonState HelpButtonVisible { get { return helpVisible; } set { helpVisible = value; Wizard?.ShowPage(); } }
    }
}

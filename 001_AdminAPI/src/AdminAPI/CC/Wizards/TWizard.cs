/*
 * Builds the admin-tools wizard as a graph of page items that are wired to each other through
 * public fields, then walks that graph one item at a time. The constructor creates a localisation
 * page, a time page, a function chooser and four branches (GSM gateway, local PBX, imported PBX,
 * hotel). Every page leads to one shared ResultItem, and the SMTP, stations, assistant and hotel
 * pages share one blackboard dictionary. OnPanelChanged asks the current item for its next or
 * previous item and hands it to ChangeItem. ChangeItem hides the old item, shows the new one, and
 * moves the DataFilled subscription that drives the Next button.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Wizards.WizardItems;

namespace AdminAPI.CC.Wizards
{
	using StationsSettings = WizardItems.StationsSettings;
    /// <summary>
    /// Testovaci Wizard, ktery bude prototypem pro tvorbu Wizardu pro admin tools.
    /// </summary>
    internal class TWizard : Wizard
    {
        /// <summary>
        /// Aktualni polozka ve wizardu.
        /// </summary>
        private IWizardItem m_ActualItem;
        /// <summary>
        /// Blackboard(dictionary) pro sdelovani loginu a hesla stanici pro smtp server router
        /// </summary>
        private Dictionary<string, object> m_Blackboard;

        /// <summary>
        /// Panel pro vykreslovani IWizardItems.
        /// </summary>
        private Panel m_ItemsPanel;

        /// <summary>
        /// Order matters here: InitializeComponent and Run come first, then m_ItemsPanel and the
        /// blackboard are set. Both must exist before any item is built or added.
        /// </summary>
        public TWizard()
        {
            InitializeComponent();
            Run();
            m_ItemsPanel = panel2;
            // One dictionary instance is passed to every item that takes a blackboard, so a value
            // one page writes can be read by any later page on any branch.
            m_Blackboard = new Dictionary<string,object>();
            //dasi okna wizardu
            ResultItem resultItem = new ResultItem();
            // Localisation is the entry page. It links to the time page and to the result page,
            // and the item itself decides which one GetNext returns.
            LocalisationSettings localisation = new LocalisationSettings(m_Accessor);
            TimeSettings timeSettings = new TimeSettings(m_Accessor);
            FunctionChooser function = new FunctionChooser();

            //prirazeni parentu
            localisation.AutoProcess = true;
            // Every item in the graph gets the same resultItem instance, so any branch can end on
            // the one summary page.
            localisation.m_ResultItem = resultItem;
            localisation.m_TimeSettings = timeSettings;
            timeSettings.m_FunctionSelectItem = function;
            timeSettings.m_ResultItem = resultItem;
            timeSettings.AutoProcess = true;


            //pridani do panelu
            m_ItemsPanel.Controls.Add(localisation);
            m_ItemsPanel.Controls.Add(timeSettings);
            m_ItemsPanel.Controls.Add(function);
            // The result page is hosted on panel8 rather than on m_ItemsPanel. That is why
            // OnPanelChanged moves to a different panel when this item is reached.
            panel8.Controls.Add(resultItem);

            //prichystani routeru
            SMTPSettings gsmSMTPSettings = new SMTPSettings(m_Accessor,m_Blackboard);
            RouterSettings routerNo = new RouterSettings();
            function.m_GSMGwWizardItem = gsmSMTPSettings;
            gsmSMTPSettings.m_RouterItem = routerNo;
            gsmSMTPSettings.m_ResultItem = resultItem;
            routerNo.m_ResultItem = resultItem;
            gsmSMTPSettings.AutoProcess = true;
            routerNo.AutoProcess = true;
            m_ItemsPanel.Controls.Add(gsmSMTPSettings);
            m_ItemsPanel.Controls.Add(routerNo);


            //prichystani lokalniho pbx
            StationsSettings localPBX = new StationsSettings(StationsSettings.VisibleItems.BOTH,m_Blackboard);
            function.m_PBXWizardItem = localPBX;
            SMTPSettings smtpSetLocal = new SMTPSettings(m_Accessor, m_Blackboard);
            DomainSettings domainSetLocal = new DomainSettings(m_Accessor);
            RouterSettings routerLocal = new RouterSettings();
            AssistantItem assistantLocal = new AssistantItem(m_Accessor,m_Blackboard);
            localPBX.m_Assistant = assistantLocal;
            assistantLocal.m_SMTPSettings = smtpSetLocal;
            localPBX.m_ResultItem = resultItem;
            assistantLocal.m_DomainSettings = domainSetLocal;
            assistantLocal.m_ResultItem = resultItem;
            domainSetLocal.m_SMTPItem = smtpSetLocal;
            domainSetLocal.m_ResultItem = resultItem;
            smtpSetLocal.m_RouterItem = routerLocal;
            smtpSetLocal.m_ResultItem = resultItem;
            routerLocal.m_ResultItem = resultItem;
            domainSetLocal.AutoProcess = true;
            routerLocal.AutoProcess = true;
            smtpSetLocal.AutoProcess = true;
            localPBX.AutoProcess = true;
            assistantLocal.AutoProcess = true;
            m_ItemsPanel.Controls.Add(localPBX);
            m_ItemsPanel.Controls.Add(assistantLocal);
            m_ItemsPanel.Controls.Add(domainSetLocal);
            m_ItemsPanel.Controls.Add(smtpSetLocal);
            m_ItemsPanel.Controls.Add(routerLocal);          

            //prichystani importovaneho pbx
            StationsSettings importPBX = new StationsSettings(StationsSettings.VisibleItems.IMPORT,m_Blackboard);
            function.m_VirtPBXWizardItem = importPBX;
            SMTPSettings smtpSetVirt = new SMTPSettings(m_Accessor, m_Blackboard);
            DomainSettings domainSetVirt = new DomainSettings(m_Accessor);
            RouterSettings routerVirt = new RouterSettings();
            AssistantItem assistantVirt = new AssistantItem(m_Accessor,m_Blackboard);
            importPBX.m_Assistant = assistantVirt;
            assistantVirt.m_SMTPSettings = smtpSetVirt;            
            assistantVirt.m_DomainSettings = domainSetVirt;
            assistantVirt.m_ResultItem = resultItem;            
            domainSetVirt.m_SMTPItem = smtpSetVirt;
            domainSetVirt.m_ResultItem = resultItem;
            smtpSetVirt.m_RouterItem = routerVirt;
            smtpSetVirt.m_ResultItem = resultItem;
            routerVirt.m_ResultItem = resultItem;           

            routerVirt.AutoProcess = true;
            smtpSetVirt.AutoProcess = true;
            importPBX.AutoProcess = true;
            domainSetVirt.AutoProcess = true;
            assistantVirt.AutoProcess = true;
            m_ItemsPanel.Controls.Add(importPBX);
            m_ItemsPanel.Controls.Add(assistantVirt);
            m_ItemsPanel.Controls.Add(domainSetVirt);
            m_ItemsPanel.Controls.Add(smtpSetVirt);
            m_ItemsPanel.Controls.Add(routerVirt);

            //prichystani hotelu
            HotelSettingsItem hotel = new HotelSettingsItem(m_Blackboard);
            SMTPSettings smtpSetHotel = new SMTPSettings(m_Accessor, m_Blackboard);
            DomainSettings domainSetHotel = new DomainSettings(m_Accessor);
            RouterSettings routerHotel = new RouterSettings();
            AssistantItem assistantHotel = new AssistantItem(m_Accessor, m_Blackboard);
            function.m_HotelWizardItem = hotel;
            assistantHotel.m_SMTPSettings = smtpSetHotel;
            hotel.m_Assistant = assistantHotel;            
            hotel.m_ResultItem = resultItem;
            assistantHotel.m_DomainSettings = domainSetHotel;
            assistantHotel.m_ResultItem = resultItem;
            domainSetHotel.m_SMTPItem = smtpSetHotel;
            domainSetHotel.m_ResultItem = resultItem;
            smtpSetHotel.m_RouterItem = routerHotel;
            smtpSetHotel.m_ResultItem = resultItem;
            routerHotel.m_ResultItem = resultItem;

            hotel.AutoProcess = true;
            domainSetHotel.AutoProcess = true;
            routerHotel.AutoProcess = true;
            smtpSetHotel.AutoProcess = true;           
            assistantHotel.AutoProcess = true;
            m_ItemsPanel.Controls.Add(hotel);
            m_ItemsPanel.Controls.Add(assistantHotel);
            m_ItemsPanel.Controls.Add(domainSetHotel);
            m_ItemsPanel.Controls.Add(smtpSetHotel);
            m_ItemsPanel.Controls.Add(routerHotel);

            // Run set the texts before the items were added: set them on the items too
            CommonUtils.National.SetTexts(this);

            //nastaveni aktualniho itemu
            m_ActualItem = localisation;
            // m_ActualItem must be set first, because ChangeItem dereferences the current item
            // before it swaps. With a null field the call would throw. Here the same item is
            // hidden and then shown again, and removing the handler that was never added does
            // nothing.
            ChangeItem(localisation);
        }

        /// <summary>
        /// Zachytava odchozi udalost wizardu.
        /// </summary>
        /// <param name="panel">Cislo panelu s jehoz item jsem utikal.</param>
        /// <param name="action">Smer zmeny itemu.</param>
        protected override void OnPanelChanged(int panel, WizardAction action)
        {
            // On Next, the current item picks its successor; a null successor leaves the wizard on
            // the current page.
            if (action == WizardAction.Next)
            {
                IWizardItem next = m_ActualItem.GetNext();
                if (next != null)
                {
                    // The back link is recorded at the moment the user moves forward, so Previous
                    // retraces the path actually taken. For example, going back from
                    // gsmSMTPSettings returns to the function chooser.
                    next.SetPrevious(m_ActualItem);
                    ChangeItem(next);
                    // ChangeItem has just switched to panel 1 and set that item's buttons. For the
                    // result page the wizard moves on to panel 7 and applies the buttons again
                    // after that move.
                    if (next is ResultItem)
                    {
                        GotoPanel(7);
                        SetButtons(next.Buttons);
                    }
                }
            }

            if (action == WizardAction.Previous)
            {
                // Previous does not call SetPrevious, so the back links recorded going forward
                // stay unchanged.
                IWizardItem prev = m_ActualItem.GetPrevious();
                if (prev != null)
                {                    
                    ChangeItem(prev);
                }
            }
        }

        /// <summary>
        /// Finish on a page (the localisation page when the wizard is opened with Finish only, as
        /// the Localisation page does) saves that page before the wizard closes; on the summary
        /// page it saves nothing more.
        /// </summary>
        protected override void OnFinish()
        {
            // Process runs while the page is still open. If it throws, base.OnFinish is not
            // reached and the wizard stays open.
            m_ActualItem.Process();
            base.OnFinish();
        }

        /// <summary>
        /// Zmeni aktualni wizard item.
        /// </summary>
        /// <param name="item">Wizard item, ktery se zobrazi.</param>
        private void ChangeItem(IWizardItem item)
        {
            // The old item is unsubscribed before the swap, so its later DataFilled events can no
            // longer toggle the Next button.
            this.m_ActualItem.Hide();
            this.m_ActualItem.DataFilled -= m_ActualItem_DataFilled;
            this.m_ActualItem = item;
            this.m_ActualItem.Show();
            // Every ordinary item is shown on panel 1, whatever panel was shown before.
            GotoPanel(1);
            SetButtons(m_ActualItem.Buttons);
            // The Next button's starting state comes from the item's Filled value. The handler is
            // attached only after that, so the button follows the item's own later reports.
            this.EnableNextButton(this.m_ActualItem.Filled);
            this.m_ActualItem.DataFilled += this.m_ActualItem_DataFilled;
        }

        private void m_ActualItem_DataFilled(object sender, DataFilledEventArgs e)
        {
            // Only the current item is subscribed, so only its fill state enables or disables
            // Next.
            this.EnableNextButton(e.Filled);
        }

        #region Designer generated code

        /// <summary>
        /// Metoda inicializujici formular.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Tag = "FC";
            // 
            // panel2
            // 
            this.panel2.Tag = "FC2";
            // 
            // panel3
            // 
            this.panel3.Tag = "FC3";
            // 
            // panel4
            // 
            this.panel4.Tag = "FC4";
            // 
            // panel5
            // 
            this.panel5.Tag = "FC5";
            // 
            // panel7
            // 
            this.panel7.Tag = "FC7";
            // 
            // panel8
            // 
            this.panel8.Tag = "FC8";
            // 
            // panel6
            // 
            this.panel6.Tag = "FC6";
            // 
            // TWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(479, 368);
            this.Name = "TWizard";
            this.Tag = "TWIZARD_HEADER";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Dialog that takes a 4-digit card PIN, opens a read-only cryptoki session on a card slot and logs
 * in on a background worker. It then either lists the card's situations for the user to pick, or
 * closes with OK after an optional user check through Context.OnUserProcessSituation. The worker
 * and its completion handler share m_ThreadResult and m_ThreadLog, while Context holds the slot,
 * session, PIN and chosen situation across dialogs. The caller sets SituationSelector, CheckUser,
 * LastNoLogSit, HideSituationsWithoutNumFact and optionally CodePinToTest before showing the form.
 * Shown then either submits a prefilled PIN at once or waits for input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using cryptoki;
using cryptoki.Internal;

namespace LanroBex
{
    public partial class CpsRead : Form
    {
        /// <summary>
        /// Starts false and is set to true only as the last step of DoWork, after a successful
        /// login. RunWorkerCompleted reads it to choose between the success path and showError.
        /// </summary>
        private bool m_ThreadResult;
        /// <summary>
        /// Error text written by DoWork on each failure path and displayed by showError once the
        /// worker has completed.
        /// </summary>
        private string m_ThreadLog = string.Empty;

        /// <summary>
        /// Set around code that assigns txtPIN.Text, so txtPIN_TextChanged returns early and does
        /// not change BtPINValidate.Enabled for text the user did not type.
        /// </summary>
        private bool semAntiEvent;
        /// <summary>
        /// When true, a PS situation with no billing situation of the same NoLogSit is left out of
        /// the list.
        /// </summary>
        public bool HideSituationsWithoutNumFact = true;
        /// <summary>
        /// NoLogSit to preselect in the list. Zero means none; with more than one item, zero makes
        /// the first item selected.
        /// </summary>
        public int LastNoLogSit;
        /// <summary>
        /// True sends a successful login to the situation list; false closes with OK directly, or
        /// after the CheckUser test.
        /// </summary>
        public bool SituationSelector;
        /// <summary>
        /// When true, OK is given only if the OnUserProcessSituation handler sets arg.Success.
        /// </summary>
        public bool CheckUser;

        /// <summary>
        /// Shrinks the form from the designer's 708x367 to 400x270 and puts the PIN panel and
        /// MemoLog at the same point (75,95). showMessage and showError hide one to show the other.
        /// The card icon added here becomes image index 0, which the selection handler uses.
        /// </summary>
        public CpsRead()
        {
            this.InitializeComponent();

            this.Size                       = new Size(400, 270);
            this.pnlPIN.Location            = new Point(75, 95);
            this.MemoLog.Location           = new Point(75, 95);

            this.imageList1.Images.Add(Properties.Resources.cps_32);

            this.LvCPSSituation.Location    = new Point(0, 55);
            this.LvCPSSituation.BorderStyle = BorderStyle.None;
            this.LvCPSSituation.StateImageList = this.imageList1;

            #region CODE PIN
            // A stored PIN either gets discarded or prefills the box. When PinRequired() is true,
            // the context is cleared and the session closed, with any close error ignored, so the
            // PIN has to be typed again. Otherwise the box is filled under semAntiEvent.
            if (!string.IsNullOrEmpty(Context.CodePIN))
            {
                //  Nouveaux niveaux de sécurité : le code pin est requis, donc on élimine le code pin (re saisie obligatoire) si c'est une carte test
                if (Context.PinRequired())
                {
                    Context.ClearCPSContext();

                    try
                    {
                        Context.SessionCPS.Close();
                    }
                    catch (Exception)
                    {
                    }
                    // A null session makes the next DoWork search for the slot and open a new
                    // session instead of reusing this one.
                    Context.SessionCPS = null;
                }
                else
                {
                    this.semAntiEvent = true;
                    this.txtPIN.Text  = LanroBex.Context.CodePIN;
                    this.semAntiEvent = false;
                }
            }
            #endregion
        }

        #region CPS READ
        /// <summary>
        /// A non-empty CodePinToTest set by the caller replaces any prefilled text. If the box then
        /// holds 4 characters, for example "1234", validation runs at once with no user input;
        /// otherwise focus goes to the PIN box.
        /// </summary>
        private void CpsRead_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CodePinToTest))
            {
                this.semAntiEvent = true;
                this.txtPIN.Text  = this.CodePinToTest;
                this.semAntiEvent = false;
            }

            if (this.txtPIN.Text.Length == 4)
            {
                this.BtPINValidate_Click(null, null);
            }
            else
            {
                this.pnlPIN.Focus();
                this.txtPIN.Focus();
            }
        }

        /// <summary>
        /// Closing with Cancel leaves Context as it is.
        /// </summary>
        private void BtClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Return acts only once PinBox reports IsComplete; SuppressKeyPress stops the key from
        /// also reaching the box.
        /// </summary>
        private void txtPIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.txtPIN.IsComplete && e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.BtPINValidate_Click(sender, null);
            }
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            // On empeche l'execution de l'evenement si on modifie la valeur par code
            if (this.semAntiEvent)
            {
                return;
            }

            // The validate button follows IsComplete, so it can only be clicked with a full PIN.
            this.BtPINValidate.Enabled = this.txtPIN.IsComplete;
        }

        /// <summary>
        /// Filled by the caller to prefill the PIN, then overwritten with the box text on each
        /// validation; DoWork passes it to Login.
        /// </summary>
        public string CodePinToTest = string.Empty;
        /// <summary>
        /// Locks the PIN input, shows the reading message and runs a new BackgroundWorker for each
        /// click. DoWork touches only Context and fields, not controls; all UI changes happen in
        /// RunWorkerCompleted.
        /// </summary>
        private void BtPINValidate_Click(object sender2, EventArgs e2)
        {
            this.CodePinToTest              = this.txtPIN.Text;

            this.txtPIN.Enabled             = false;
            this.BtPINValidate.Enabled      = false;
            this.ImgError.Image = Properties.Resources.wait;

            this.showMessage("Lecture de la carte de professionnel de santé en cours, veuillez patienter...");

            BackgroundWorker backgroundWorkerUpdater = new System.ComponentModel.BackgroundWorker();
            backgroundWorkerUpdater.DoWork += (sender, e) =>
            {

                #region GET CPS SLOT
                // An existing session is reused as is; only without one does the code find a slot
                // and open a session.
                if (Context.SessionCPS == null)
                {
                    #region GET SLOTID
                    // Slot search order: first, the first reader reported by ApiLec.DetectLecteurs
                    // with card type CPS, using its num_coupleur; otherwise the SlotId of the
                    // first entry of AssertionFactory.CpsList. If neither exists, SlotCPS stays
                    // null and the next test reports "Carte CPS non présente".
                    if (Context.SlotCPS == null)
                    {
                        T_InfosLecteur[] lecteursList = ApiLec.DetectLecteurs();

                        if (lecteursList.Any(t => t.type_carte == TYPE_CARTE.TYPE_CARTE_CPS))
                        {
                            T_InfosLecteur lecteur  = lecteursList.FirstOrDefault(t => t.type_carte == TYPE_CARTE.TYPE_CARTE_CPS);
                            Context.SlotCPS         = new cryptoki.Slot(cryptoki.Cryptoki.Instance, lecteur.num_coupleur);
                        }
                        else
                        {
                            List<Cps> cpsList = AssertionFactory.CpsList;
                            if (cpsList.Count > 0)
                            {
                                Context.SlotCPS = new cryptoki.Slot(cryptoki.Cryptoki.Instance, cpsList[0].SlotId);
                            }
                        }
                    }
                    #endregion

                    if (Context.SlotCPS != null)
                    {
                        #region OPEN SESSION
                        try
                        {
                            if (Context.SessionCPS != null)
                            {
                                Context.SessionCPS.Close();
                            }                            
                        }
                        catch (Exception) { }

                        try
                        {
                            // Any exception while opening the read-only session is reported as the
                            // card not being present.
                            Context.SessionCPS = Context.SlotCPS.OpenSession(cryptoki.Session.SessionFlag.ReadOnly);
                        }
                        catch (Exception)
                        {
                            this.m_ThreadLog = "Carte CPS non présente";
                            return;
                        }
                        #endregion
                    }
                    else
                    {
                        this.m_ThreadLog = "Carte CPS non présente";
                        return;
                    }
                }
                #endregion

                #region LOGIN
                // CKR_OK and CKR_USER_ALREADY_LOGGED_IN both count as a successful login. Any
                // other return code clears the context and reports "Code pin erroné". An exception
                // also nulls SlotCPS, so the next attempt detects the reader again, and the
                // exception message is shown.
                try
                {
                    CK_RV loginResult = Context.SessionCPS.Login(cryptoki.Session.UserType.User, this.CodePinToTest);

                    if(loginResult==CK_RV.CKR_OK || loginResult == CK_RV.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        #region REMPLISSAGE DU CONTEXT
                        // The context is cleared first and CodePIN stored after, so the PIN that
                        // just logged in is the one kept.
                        Context.ClearCPSContext();

                        Context.CodePIN = this.CodePinToTest;                        

                        #endregion

                        #region GET SITUATIONS
                            // Enumerates SituationsFacturation on the worker thread, so an
                            // exception while reading it ends in the catch below instead of on the
                            // UI thread.
                            int situationsCount = Context.SessionCPS.SituationsFacturation.Count();
                        #endregion
                        
                    }
                    else
                    {
                        Context.ClearCPSContext();
                        this.m_ThreadLog = "Code pin erroné";
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Context.SlotCPS = null;
                    Context.ClearCPSContext();
                    this.m_ThreadLog = ex.Message;
                    return;
                }
                #endregion

                // Reached only when login returned one of the two accepted codes and no exception
                // occurred.
                this.m_ThreadResult = true;
            };

            backgroundWorkerUpdater.RunWorkerCompleted += (sender, e) =>
            {
                #region RESULT OK
                // Runs on the UI thread after DoWork, so controls can be changed here.
                if (this.m_ThreadResult)
                {
                    if (this.SituationSelector)
                    {
                        #region FILL SITUATIONS
                        this.LvCPSSituation.BeginUpdate();
                        this.LvCPSSituation.Items.Clear();

                        // Each PS situation becomes an item labelled with StructRaisSoc, with the
                        // situation kept in Tag. The billing situation with the same NoLogSit, if
                        // any, adds its IdFacturation as the second column.
                        foreach (CPS3_Activity_PS situation in Context.SessionCPS.SituationsPS)
                        {
                            #region SITUATION PS
                            ListViewItem item = new ListViewItem()
                            {
                                Text = situation.StructRaisSoc,
                                Tag = situation
                            };
                            #endregion

                            #region SITUTION FACTURATION
                            CPS3_SitFacturation sitFacturation = Context.SessionCPS.SituationsFacturation.FirstOrDefault(t => t.NoLogSit == situation.NoLogSit);
                            if (sitFacturation != null)
                            {
                                item.SubItems.Add(sitFacturation.IdFacturation);
                            }
                            #endregion

                            // Preselection needs an IdFacturation that is non-empty, not "f" in
                            // any case, and a NoLogSit equal to a positive LastNoLogSit. With
                            // LastNoLogSit 3 and situation 3 billed as "12345", that item is
                            // selected; if it is billed as "F", the fallback below selects the
                            // first item.
                            if ( (sitFacturation != null) || !this.HideSituationsWithoutNumFact)
                            {
                                this.LvCPSSituation.Items.Add(item);
                                if (!string.IsNullOrEmpty(sitFacturation?.IdFacturation) && sitFacturation.IdFacturation.ToLower() != "f")
                                {
                                    if (this.LastNoLogSit > 0 && this.LastNoLogSit == situation.NoLogSit)
                                    {
                                        item.Selected = true;
                                    }
                                }
                            }
                        }

                        if (this.LvCPSSituation.SelectedItems.Count == 0 && this.LvCPSSituation.Items.Count > 0)
                        {
                            this.LvCPSSituation.Items[0].Selected = true;
                        }
                        #endregion

                        this.LvCPSSituation.EndUpdate();

                        // With two or more items, the list is shown for the user to pick by click
                        // or Return. With exactly one, it is applied and the form closes with OK.
                        // With none, neither branch runs and the form keeps the reading message.
                        if (this.LvCPSSituation.Items.Count > 1)
                        {
                            if (this.LastNoLogSit == 0)
                            {
                                this.LvCPSSituation.Items[0].Selected = true;
                            }
                            this.LvCPSSituation.EndUpdate();

                            this.LvCPSSituation.Show();
                            this.LvCPSSituation.Focus();
                        }
                        else if (this.LvCPSSituation.Items.Count == 1)
                        {
                            #region CHANGEMENT DE CONTEXTE
                            // Stores the item's NoLogSit, then its position in SituationsPS and,
                            // only when billing situations exist, its position in
                            // SituationsFacturation. FindIndex gives -1 when no entry matches.
                            Context.CPSNoLogSit = (this.LvCPSSituation.Items[0].Tag as CPS3_Activity_PS).NoLogSit;
                            Context.CPSSituationPSIndex = Context.SessionCPS.SituationsPS.FindIndex(t => t.NoLogSit == Context.CPSNoLogSit);

                            if(Context.SessionCPS.SituationsFacturation.Count > 0)
                                Context.CPSSituationFacturationIndex = Context.SessionCPS.SituationsFacturation.FindIndex(t => t.NoLogSit == Context.CPSNoLogSit);                            
                            #endregion

                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {
                        // When the handler rejects the card, the context is cleared and the error
                        // shown; the form stays open with the PIN panel hidden.
                        if (this.CheckUser)
                        {
                            SessionCPSEventArgs arg = new SessionCPSEventArgs(Context.SessionCPS);

                            Context.OnUserProcessSituation(this, arg);
                            if (arg.Success == false)
                            {
                                Context.ClearCPSContext();
                                this.showError("Il ne s'agit pas de votre carte CPS");
                            }
                            else
                            {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        else
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }

                }
                #endregion

                #region RESULT ERROR
                else
                {
                    // The message comes from whichever DoWork step failed; the PIN panel stays
                    // hidden.
                    this.showError(this.m_ThreadLog);
                }
                #endregion

            };
            backgroundWorkerUpdater.RunWorkerAsync();

        }

        /// <summary>
        /// Index 0 shows the card icon on the selected row, and -1 removes it when the row is
        /// deselected.
        /// </summary>
        private void LvCPSSituation_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            e.Item.StateImageIndex = e.IsSelected ? 0 : -1;
        }

        /// <summary>
        /// Does nothing without a selection. With CheckUser, the handler must set arg.Success
        /// before the choice is stored. Unlike the single-item path, the SituationsFacturation
        /// index is looked up even when that list is empty, which gives -1.
        /// </summary>
        private void LvCPSSituation_Click(object sender, EventArgs e)
        {
            if (this.LvCPSSituation.SelectedItems.Count == 0)
            {
                return;
            }

            if (this.CheckUser)
            {
                SessionCPSEventArgs arg = new SessionCPSEventArgs(Context.SessionCPS);

                Context.OnUserProcessSituation(this, arg);
                if (arg.Success)
                {
                    #region CHANGEMENT DE CONTEXTE
                    Context.CPSNoLogSit = (this.LvCPSSituation.SelectedItems[0].Tag as CPS3_Activity_PS).NoLogSit;
                    Context.CPSSituationPSIndex = Context.SessionCPS.SituationsPS.FindIndex(t => t.NoLogSit == Context.CPSNoLogSit);
                    Context.CPSSituationFacturationIndex = Context.SessionCPS.SituationsFacturation.FindIndex(t => t.NoLogSit == Context.CPSNoLogSit);                    
                    #endregion

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    this.showError("Il ne s'agit pas de votre carte CPS");
                }
            }
            else
            {
                #region CHANGEMENT DE CONTEXTE
                Context.CPSNoLogSit         = ( this.LvCPSSituation.SelectedItems[0].Tag as CPS3_Activity_PS ).NoLogSit;
                Context.CPSSituationPSIndex = Context.SessionCPS.SituationsPS.FindIndex(t => t.NoLogSit == Context.CPSNoLogSit);
                Context.CPSSituationFacturationIndex = Context.SessionCPS.SituationsFacturation.FindIndex(t => t.NoLogSit == Context.CPSNoLogSit);
                #endregion

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Return applies the selection the same way a click does.
        /// </summary>
        private void LvCPSSituation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.LvCPSSituation_Click(null, null);
            }
        }
        #endregion

        #region UTILS
        /// <summary>
        /// Replaces the PIN panel with the warning icon and the message text.
        /// </summary>
        private void showError(string value)
        {
            this.pnlPIN.Hide();

            this.ImgError.Image = Properties.Resources.warning_32;
            this.ImgError.Show();

            this.MemoLog.Text = value;
            this.MemoLog.Show();
        }

        /// <summary>
        /// Replaces the PIN panel with plain message text and no icon.
        /// </summary>
        private void showMessage(string value)
        {
            this.pnlPIN.Hide();
            this.ImgError.Hide();

            this.MemoLog.Text = value;
            this.MemoLog.Show();
        }

        /// <summary>
        /// Repaints and pumps pending messages so the text is drawn, then blocks the UI thread for
        /// duree milliseconds.
        /// </summary>
        private void showMessage(string value, int duree)
        {
            this.pnlPIN.Hide();
            this.ImgError.Hide();

            this.MemoLog.Text = value;
            this.MemoLog.Show();
            this.Refresh();
            Application.DoEvents();
            Thread.Sleep(duree);
        }

        /// <summary>
        /// Returns the form to PIN entry: hides the icon and message, empties the box and gives it
        /// focus.
        /// </summary>
        private void saisieCodePIN()
        {
            this.ImgError.Hide();

            this.MemoLog.Hide();

            this.txtPIN.Clear();
            this.pnlPIN.Show();
            this.txtPIN.Focus();
        }
        #endregion
    }
}

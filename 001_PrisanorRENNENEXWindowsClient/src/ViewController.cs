/*
 * Keeps the list of ViewControl objects the main window hosts and passes shared state on to each
 * of them: the current user (filtered by role for each view type), Office 2007 colour settings,
 * ribbon row changes, printing and close checks. Views should be added through Add so that they
 * receive the current user and so that their DataChanged events are re-raised through this
 * controller's own DataChanged event. ActivateViewByPanel picks the active view by panel name. It
 * unmerges the main ribbon before activating the new view with that ribbon, and it remembers the
 * selected panel. AppIsClosing asks the views in list order and stops at the first one that
 * refuses.
 */
using System;
using System.Collections.Generic;
using Prisanor.RENNENEX.WindowsClient.Views;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.Ribbon;
using System.Drawing;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Common;

namespace Prisanor.RENNENEX.WindowsClient
{
    class ViewController : System.Collections.CollectionBase
    {
        public delegate void DataChange(MBSDataType datatype);

        public event DataChange DataChanged;
        public void OnDataChange(MBSDataType datatype)
        {
            if (DataChanged != null)
                DataChanged(datatype); // raise the event
        }
        public ViewController(Ribbon ribbon)
        {
            this.mMainWindowRibbon = ribbon;
        }

        /// <summary>
        /// The view gets mUser directly, without the role filtering done in the User setter, so a
        /// view added after User is set receives the user whatever its type.
        /// </summary>
        public void Add(ViewControl viewControl)
        {
            this.List.Add(viewControl);
            viewControl.User = this.mUser;
            viewControl.DataChanged += new ViewControl.DataChange(viewControl_DataChanged);
        }

        public ViewControl this[int index]
        {
            get { return ((ViewControl)List[index]); }
        }

        public UIPanel SelectedPanel
        {
            get { return this.selectedPanel; }
        }

        public User User
        {
            get { return this.mUser; }
            set
            {
                this.mUser = value;
                // Both flags stay false when the user is null or has UserID 0, so every restricted
                // view below gets null in that case.
                bool isProducer = false;
                bool isAccountAdmin = false;
                
                if (this.mUser != null && this.mUser.UserID != 0)
                {
                    isAccountAdmin = mUser.IsAccountAdmin();
                    foreach (CompanyRole role in mUser.CompanyRoles)
                    {
                        if (role.RoleID == ProjectConstants.Roles.Producer)
                        {

                            isProducer = true;
                            break;// exist loop;

                        }
                      
                    }
                }
                foreach (ViewControl vc in this.List)
                {
                    // The AdminUsers view needs an account admin. AdminCompanies, AdminEmployees
                    // and AdminPosts accept an account admin or a producer. Any other view gets
                    // the user as it is, null included.
                    switch (vc.ViewType)
                    {
                        case  ViewDataHandlerType.AdminUsers:
                            
                          if(isAccountAdmin)   vc.User = this.mUser;
                              else
                              {
                                  vc.User = null;
                              }
                          break;
                        case ViewDataHandlerType.AdminCompanies:
                        case ViewDataHandlerType.AdminEmployees:
                        case ViewDataHandlerType.AdminPosts:
                            if((mUser != null && mUser.IsAccountAdmin()) || isProducer)  vc.User = this.mUser;
                            else
                            {
                                vc.User = null;
                            }

                            break;
                        default:
                            vc.User = this.mUser;
                            break;
                    }
                }
            }
        }

        public void Print()
        {
            // Only views that are both active and printable print; the others are skipped.
            foreach (ViewControl vc in this.InnerList)
            {
                if (vc.IsActive && vc.Printable)
                {
                    vc.Print();
                }
            }
        }

        /// <summary>
        /// Re-raises a view's change type to this controller's subscribers; the sender is not
        /// passed on.
        /// </summary>
        public void viewControl_DataChanged(Object Sender, MBSDataType DataType)
        {
            OnDataChange(DataType);
        }

        public string Office2007ColorScheme // Office 2007 Theme Color
        {
            set {
                this.office2007ColorScheme = value;
                foreach (ViewControl vc in this.InnerList)
                    vc.Office2007ColorScheme = this.office2007ColorScheme;
            }
            get { return this.office2007ColorScheme; }
        }


        public Color Office2007CustomColor
        {
            set
            {
                this.office2007CustomColor = value;
                foreach (ViewControl vc in this.InnerList)
                {
                    vc.Office2007CustomColor = this.office2007CustomColor;
                    // The stored scheme is set again after the custom colour, so each view
                    // receives both values together.
                    vc.Office2007ColorScheme = this.office2007ColorScheme;
                }
            }
            get { return this.office2007CustomColor; }
        }
        

        public void ActivateViewByPanel(string panelName)
        {
            foreach (ViewControl vc in this.List)
            {
                if (vc.Panel != null && vc.Panel.Name == panelName)
                {
                    // A panel different from the stored selection gets a full activation.
                    // Selecting the same panel again only sets IsActive, without touching the
                    // ribbon.
                    if (this.selectedPanel == null || this.selectedPanel.Name != panelName)
                    {
                        #region Remove merged ribbon
                        // The main ribbon is unmerged only when the incoming view has its own
                        // ribbon control.
                        if (vc.RibbonControl != null)
                        {
                            this.mMainWindowRibbon.UnmergeRibbon();
                        }
                        #endregion
                        vc.ActivateView(this.mMainWindowRibbon);
                        this.selectedPanel = vc.Panel;//Store the activated panel
                    }
                    else
                    {
                        //If this UI panle was selected then just refresh
                        vc.IsActive = true;
                    }
                }
                else
                {
                    // Every active view whose panel does not match is deactivated, so only views
                    // on the named panel stay active.
                    if(vc.IsActive) vc.DeactivateView();
                }
            }
        }

        public void DeactivateAllViews()
        {
            // The ribbon is unmerged and every view is deactivated whether it was active or not.
            // selectedPanel is not cleared, so a later ActivateViewByPanel call with the same name
            // takes the refresh-only path.
            this.mMainWindowRibbon.UnmergeRibbon();
            foreach (ViewControl vc in this.List)
            {
                vc.DeactivateView();
            }
        }
        public void RibbonRowChange(int ItemRows)
        {
            foreach (ViewControl vc in this.List)
            {
                vc.RibbonRowChange(ItemRows);
            }
        }


        public void CheckUnsavedChanges()
        {
            foreach (ViewControl vc in this.List)
            {
                vc.CheckUnsavedChanges();
            }
        }

        public bool AppIsClosing()
        {
            // With no views the result stays true, so closing goes ahead.
            bool notcancel = true;
            foreach( ViewControl vc in this.List)
            {
                notcancel = vc.AppIsClosing();
                if (! notcancel)
                    {// one view cancel the closing, then the other will not receive this event, thus the other views will not popup prompt to save changes
                        break;
                    }


            }
            return notcancel;

        }
        #region Class private members
        private Ribbon mMainWindowRibbon;
        private User mUser;

        private string office2007ColorScheme;
        private Color office2007CustomColor;

        /// <summary>
        /// Set only by ActivateViewByPanel; stays null until the first full activation.
        /// </summary>
        private UIPanel selectedPanel;
        #endregion

    }
}

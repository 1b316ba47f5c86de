/*
 * Declares the controls and state of a wizard-style dialog, plus the Dispose override that
 * releases its component container. The layout is made of docked Janus panels: three page panels,
 * panels for past conditions, past battleplans and juniors' battleplans, an instructions panel, a
 * spell-check panel and a base button panel with back, next, finish, cancel and help buttons.
 * Grids, copy and move buttons, and print and spell-check controls sit inside those panels. Beside
 * the controls, the state fields form eight pairs of a view-data handler and a GridEXTable, named
 * after the eight grids.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.WindowsClient.Helpers;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Prisanor.RENNENEX.WindowsClient.Controls;

using App = Prisanor.RENNENEX.WindowsClient.Helpers.Settings;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    public partial class frmBattleplanWizard : Form
    {
        /// <summary>
        /// The style manager and office adorner control how the form is drawn, not its data, so
        /// changing them alters only its appearance.
        /// </summary>
        private Janus.Windows.Common.VisualStyleManager visualStyleManager1;
        private Janus.Windows.Ribbon.OfficeFormAdorner officeFormAdorner1;
        private Janus.Windows.UI.Dock.UIPanel uiPanelBaseButtons;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelBaseButtonsContainer;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private Janus.Windows.UI.Dock.UIPanel uiPanelInstructions;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelInstructionsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblInstructions;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelPastGroup;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroup;
        private Janus.Windows.UI.Dock.UIPanel uiPanelPastConditions;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPastConditionsContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelPastBattleplans;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPastBattleplansContainer;
        /// <summary>
        /// The three page panels are separate docked panels, so the form shows wizard steps as
        /// panels rather than as tab pages.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel uiPanelPage1;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPage1Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanelPage2;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPage2Container;
        private Janus.Windows.UI.Dock.UIPanel uiPanelPage3;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPage3Container;
        /// <summary>
        /// The back, next, finish, cancel and help buttons share the base button panel declared
        /// above.
        /// </summary>
        private Janus.Windows.EditControls.UIButton uiNext;
        private Janus.Windows.EditControls.UIButton uiHelp;
        private Janus.Windows.EditControls.UIButton uiCancel;
        private Janus.Windows.EditControls.UIButton uiBack;
        private Janus.Windows.EditControls.UIButton uiFinish;
        private Janus.Windows.UI.Dock.UIPanel uiPanelSpellCheck;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelSpellCheckContainer;
        private Prisanor.RENNENEX.WindowsClient.Controls.SpellChecking spellChecking1;
        private Janus.Windows.GridEX.GridEX gridPastConditionsList;
        private Janus.Windows.GridEX.GridEX gridPastCondition;
        private Janus.Windows.EditControls.UIButton uiCopyCondition;
        private Janus.Windows.GridEX.GridEX gridPastBattleplansList;
        private Janus.Windows.GridEX.GridEX gridPastBattleplan;
        private Janus.Windows.EditControls.UIButton uiCopyBPSection;
        private Janus.Windows.EditControls.UIButton uiCopyBPTarget;
        private Janus.Windows.GridEX.GridEX gridPostList;
        private Janus.Windows.EditControls.UIRadioButton uiRadioWeeklyBP;
        private Janus.Windows.EditControls.UIRadioButton uiRadioDailyBP;
        private Prisanor.RENNENEX.WindowsClient.Controls.MyCalendarDropDown myCalendarPeriod;
        private Janus.Windows.EditControls.UIButton uiBattleplanSettings;
        private Janus.Windows.EditControls.UIButton uiPrintBattleplan;
        private Prisanor.RENNENEX.WindowsClient.Controls.BattleplanPrinting battleplanPrinting1;
        private Janus.Windows.EditControls.UIButton uiSpellCheckWord;
        private Janus.Windows.EditControls.UIButton uiSpellCheck;
        private Janus.Windows.EditControls.UIButton uiMoveTargetDown;
        private Janus.Windows.EditControls.UIButton uiMoveTargetUp;
        private Janus.Windows.EditControls.UIButton uiRemoveTarget;
        private Janus.Windows.GridEX.EditControls.EditBox editUsersNameForBattleplan;
        private System.Windows.Forms.Label lblUserNameForBattleplan;
        private System.Windows.Forms.Label lblSectionName;
        private Janus.Windows.GridEX.EditControls.EditBox editBoxSectionName;
        private System.Windows.Forms.LinkLabel linkWritingBattleplans;
        private Janus.Windows.EditControls.UIButton uiInsertTargetBelow;
        private Janus.Windows.EditControls.UIGroupBox uiGroupOptions;
        private System.Windows.Forms.Label lblBPDate;
        private Janus.Windows.EditControls.UIButton uiInsertTargetAbove;
        private Janus.Windows.EditControls.UIButton uiInsertSection;
        private Janus.Windows.GridEX.GridEX gridNewBattleplan;
        private Janus.Windows.EditControls.UIButton uiSavePastBPChanges;
        private Janus.Windows.EditControls.UIButton uiPrintToPDF;
        private Janus.Windows.UI.Dock.UIPanel uiPanelJuniorsBPs;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPastJuniorsBPsContainer;
        private Janus.Windows.EditControls.UIButton uiCopyJuniorBPTarget;
        private Janus.Windows.GridEX.GridEX gridJuniorBPList;
        private Janus.Windows.GridEX.GridEX gridJuniorBP;
        private Janus.Windows.EditControls.UIButton uiCopyJuniorBPSection;
        /// <summary>
        /// Holds components registered with this container, which Dispose releases; it stays null
        /// if nothing creates it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region properties

        /// <summary>
        /// Like any int field, it reads 0 until assigned.
        /// </summary>
        private int mCurrentPage;

        /// <summary>
        /// Each pair keeps a handler object and the GridEXTable named after the same grid; this one
        /// pairs with gridPostList.
        /// </summary>
        private UIPostList muiPostList;
        private GridEXTable mPostListTable;

        /// <summary>
        /// The new battleplan and the two selected battleplan fields share the UIBPTargets type, so
        /// the same handler type serves the editable plan and the plans shown for copying.
        /// </summary>
        private UIBPTargets muiNewBattleplan;
        private GridEXTable mNewBattleplanTable;

        /// <summary>
        /// The past conditions, past battleplans and junior battleplan lists all use UIListBoxList,
        /// so each list grid is handled by the same type.
        /// </summary>
        private UIListBoxList muiPastConditionsList;
        private GridEXTable mPastConditionsListTable;

        private UIConditionSteps muiSelectedPastCondition;
        private GridEXTable mSelectedPastConditionTable;

        private UIListBoxList muiPastBattleplansList;
        private GridEXTable mPastBattleplansListTable;

        private UIBPTargets muiSelectedPastBattleplan;
        private GridEXTable mSelectedPastBattleplanTable;

        private UIListBoxList muiJuniorBPList;
        private GridEXTable mJuniorBPListTable;

        private UIBPTargets muiSelectedJuniorBP;
        private GridEXTable mSelectedJuniorBPTable;

        /// <summary>
        /// Color is a struct, so until assigned this holds Color.Empty rather than null.
        /// </summary>
        private Color gridRowColor;

        #endregion

        /// <summary>
        /// Only when disposing is true, as on an explicit Dispose call, are managed components
        /// released, because during finalization they may already have been finalized; base.Dispose
        /// runs in both cases so Form can release its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps Dispose from throwing when no container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lies outside the properties region; as an enum field it holds its type's default value
        /// until assigned.
        /// </summary>
        private SpellCheckMode mSpellCheckMode;
    }
}

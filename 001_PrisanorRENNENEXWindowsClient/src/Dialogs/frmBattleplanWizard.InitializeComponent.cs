/*
 * Builds the battleplan wizard's layout in code. Its two wizard pages share a fill panel group.
 * Four copy-source and spell-check panels sit as tabs in a group docked on the right. An
 * instructions strip goes on top and the wizard buttons at the bottom. The helpers below create
 * panels with inner containers, place buttons left to right by advancing a shared x, and stack
 * list and detail grids above a button row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	public partial class frmBattleplanWizard
	{
		/// <summary>
		/// Used both for the right group's size and for its dock info, so the two widths stay
		/// equal.
		/// </summary>
		private const int PastGroupWidth = 450;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(this.components);
			foreach (string scheme in new string[] { "Black", "Blue", "Silver", "Custom" })
				this.visualStyleManager1.ColorSchemes.Add(new Janus.Windows.Common.JanusColorScheme { Name = scheme, Office2007CustomColor = Color.CornflowerBlue,
					Office2007ColorScheme = (Janus.Windows.Common.Office2007ColorScheme)Enum.Parse(typeof(Janus.Windows.Common.Office2007ColorScheme), scheme) });
			this.officeFormAdorner1 = new Janus.Windows.Ribbon.OfficeFormAdorner();
			this.ribbonStatusBar1 = new Janus.Windows.Ribbon.RibbonStatusBar();
			this.uiPanelManager1 = new UIPanelManager(this.components);
			this.SuspendLayout();

			// page 0: the posts
			this.uiPanelPage1 = NewPanel("uiPanelPage1", out this.uiPanelPage1Container);
			this.gridPostList = new GridEX { Size = new Size(700, 400), Name = "gridPostList", Dock = DockStyle.Fill };
			this.gridPostList.RowDoubleClick += (s, e) => uiNext_Click(s, e);
			this.uiPanelPage1Container.Controls.Add(this.gridPostList);

			// page 1: name, period, targets
			this.uiPanelPage2 = NewPanel("uiPanelPage2", out this.uiPanelPage2Container);
			this.gridNewBattleplan = new GridEX { Size = new Size(700, 400), Name = "gridNewBattleplan", Dock = DockStyle.Fill };
			this.gridNewBattleplan.SelectionChanged += new EventHandler(this.gridNewBattleplan_SelectionChanged);
			Panel top = new Panel { Dock = DockStyle.Top, Height = 116 };
			this.lblUserNameForBattleplan = new Label { Name = "lblUserNameForBattleplan", Bounds = new Rectangle(8, 11, 110, 20) };
			this.editUsersNameForBattleplan = new EditBox { Name = "editUsersNameForBattleplan", Bounds = new Rectangle(120, 8, 270, 22) };
			this.lblSectionName = new Label { Name = "lblSectionName", Bounds = new Rectangle(8, 45, 110, 20) };
			this.editBoxSectionName = new EditBox { Name = "editBoxSectionName", Bounds = new Rectangle(120, 42, 270, 22) };
			this.editBoxSectionName.Leave += new EventHandler(this.editBoxSectionName_Leave);
			this.uiGroupOptions = new UIGroupBox { Name = "uiGroupOptions", Bounds = new Rectangle(400, 2, 330, 72) };
			this.uiRadioDailyBP = new UIRadioButton { Name = "uiRadioDailyBP", Bounds = new Rectangle(8, 20, 150, 22) };
			this.uiRadioWeeklyBP = new UIRadioButton { Name = "uiRadioWeeklyBP", Bounds = new Rectangle(8, 44, 150, 22) };
			this.lblBPDate = new Label { Name = "lblBPDate", Bounds = new Rectangle(165, 22, 155, 18) };
			this.myCalendarPeriod = new Prisanor.RENNENEX.WindowsClient.Controls.MyCalendarDropDown { Name = "myCalendarPeriod", Location = new Point(165, 44) };
			this.uiRadioDailyBP.CheckedChanged += new EventHandler(this.uiRadioBP_CheckedChanged);
			this.uiRadioWeeklyBP.CheckedChanged += new EventHandler(this.uiRadioBP_CheckedChanged);
			this.uiRadioWeeklyBP.Checked = true;
			this.uiGroupOptions.Controls.AddRange(new Control[] { this.uiRadioDailyBP, this.uiRadioWeeklyBP, this.lblBPDate, this.myCalendarPeriod });
			top.Controls.AddRange(new Control[] { this.lblUserNameForBattleplan, this.editUsersNameForBattleplan, this.lblSectionName, this.editBoxSectionName, this.uiGroupOptions });
			int x = 8;
			this.uiInsertSection = NewButton("uiInsertSection", top, ref x, 84, 30, this.uiInsertSection_Click);
			this.uiInsertTargetAbove = NewButton("uiInsertTargetAbove", top, ref x, 84, 30, this.uiInsertTargetAbove_Click);
			this.uiInsertTargetBelow = NewButton("uiInsertTargetBelow", top, ref x, 84, 30, this.uiInsertTargetBelow_Click);
			this.uiRemoveTarget = NewButton("uiRemoveTarget", top, ref x, 84, 30, this.uiRemoveTarget_Click);
			this.uiMoveTargetUp = NewButton("uiMoveTargetUp", top, ref x, 84, 30, this.uiMoveTargetUp_Click);
			this.uiMoveTargetDown = NewButton("uiMoveTargetDown", top, ref x, 84, 30, this.uiMoveTargetDown_Click);
			x += 12;
			this.uiSpellCheck = NewButton("uiSpellCheck", top, ref x, 84, 30, this.uiSpellCheck_Click);
			this.uiSpellCheckWord = NewButton("uiSpellCheckWord", top, ref x, 84, 30, null);
			this.uiPrintBattleplan = NewButton("uiPrintBattleplan", top, ref x, 84, 30, this.uiPrintBattleplan_Click);
			this.uiPrintToPDF = NewButton("uiPrintToPDF", top, ref x, 84, 30, this.uiPrintToPDF_Click);
			this.uiBattleplanSettings = NewButton("uiBattleplanSettings", top, ref x, 84, 30, this.uiBattleplanSettings_Click);
			this.uiPanelPage2Container.Controls.Add(this.gridNewBattleplan);
			this.uiPanelPage2Container.Controls.Add(top);

			this.uiPanelGroup = new UIPanelGroup { Name = "uiPanelGroup", Size = new Size(760, 560), Dock = DockStyle.Fill, CaptionVisible = Janus.Windows.UI.InheritableBoolean.False };
			this.uiPanelGroup.Panels.Add(this.uiPanelPage1);
			this.uiPanelGroup.Panels.Add(this.uiPanelPage2);

			// the copy sources and the spell check beside page 1
			this.uiPanelPastConditions = NewPanel("uiPanelPastConditions", out this.uiPanelPastConditionsContainer);
			this.gridPastConditionsList = new GridEX { Size = new Size(440, 300), Name = "gridPastConditionsList" };
			this.gridPastCondition = new GridEX { Size = new Size(440, 300), Name = "gridPastCondition" };
			this.gridPastConditionsList.SelectionChanged += new EventHandler(this.gridPastConditionsList_SelectionChanged);
			this.uiCopyCondition = NewSideButton("uiCopyCondition", this.uiCopyCondition_Click);
			FillSidePanel(this.uiPanelPastConditionsContainer, this.gridPastConditionsList, this.gridPastCondition, this.uiCopyCondition);

			this.uiPanelPastBattleplans = NewPanel("uiPanelPastBattleplans", out this.uiPanelPastBattleplansContainer);
			this.gridPastBattleplansList = new GridEX { Size = new Size(440, 300), Name = "gridPastBattleplansList" };
			this.gridPastBattleplan = new GridEX { Size = new Size(440, 300), Name = "gridPastBattleplan" };
			this.gridPastBattleplansList.SelectionChanged += new EventHandler(this.gridPastBattleplansList_SelectionChanged);
			this.uiCopyBPSection = NewSideButton("uiCopyBPSection", this.uiCopyBPSection_Click);
			this.uiCopyBPTarget = NewSideButton("uiCopyBPTarget", this.uiCopyBPTarget_Click);
			this.uiSavePastBPChanges = NewSideButton("uiSavePastBPChanges", this.uiSavePastBPChanges_Click);
			FillSidePanel(this.uiPanelPastBattleplansContainer, this.gridPastBattleplansList, this.gridPastBattleplan, this.uiCopyBPSection, this.uiCopyBPTarget, this.uiSavePastBPChanges);

			this.uiPanelJuniorsBPs = NewPanel("uiPanelJuniorsBPs", out this.uiPanelPastJuniorsBPsContainer);
			this.gridJuniorBPList = new GridEX { Size = new Size(440, 300), Name = "gridJuniorBPList" };
			this.gridJuniorBP = new GridEX { Size = new Size(440, 300), Name = "gridJuniorBP" };
			this.gridJuniorBPList.SelectionChanged += new EventHandler(this.gridJuniorBPList_SelectionChanged);
			this.uiCopyJuniorBPSection = NewSideButton("uiCopyJuniorBPSection", this.uiCopyJuniorBPSection_Click);
			this.uiCopyJuniorBPTarget = NewSideButton("uiCopyJuniorBPTarget", this.uiCopyJuniorBPTarget_Click);
			FillSidePanel(this.uiPanelPastJuniorsBPsContainer, this.gridJuniorBPList, this.gridJuniorBP, this.uiCopyJuniorBPSection, this.uiCopyJuniorBPTarget);

			this.uiPanelSpellCheck = NewPanel("uiPanelSpellCheck", out this.uiPanelSpellCheckContainer);
			this.spellChecking1 = new Prisanor.RENNENEX.WindowsClient.Controls.SpellChecking { Name = "spellChecking1", Dock = DockStyle.Fill };
			this.spellChecking1.TextCorrected += new EventHandler(this.spellChecking1_TextCorrected);
			this.spellChecking1.CheckFinished += new EventHandler(this.spellChecking1_CheckFinished);
			this.uiPanelSpellCheckContainer.Controls.Add(this.spellChecking1);

			this.uiPanelPastGroup = new UIPanelGroup { Name = "uiPanelPastGroup", Size = new Size(PastGroupWidth, 560), Id = Guid.NewGuid() };
			this.uiPanelPastGroup.Panels.Add(this.uiPanelPastConditions);
			this.uiPanelPastGroup.Panels.Add(this.uiPanelPastBattleplans);
			this.uiPanelPastGroup.Panels.Add(this.uiPanelJuniorsBPs);
			this.uiPanelPastGroup.Panels.Add(this.uiPanelSpellCheck);

			// instructions above, wizard buttons below
			this.uiPanelInstructions = NewPanel("uiPanelInstructions", out this.uiPanelInstructionsContainer);
			this.uiPanelInstructions.Dock = DockStyle.Top;
			this.uiPanelInstructions.Height = 52;
			this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Fill };
			this.lblInstructions = new Label { Name = "lblInstructions", Dock = DockStyle.Fill, BackColor = Color.Transparent, Padding = new Padding(8, 0, 8, 0), TextAlign = ContentAlignment.MiddleLeft };
			this.panel1.Controls.Add(this.lblInstructions);
			this.uiPanelInstructionsContainer.Controls.Add(this.panel1);

			this.uiPanelBaseButtons = NewPanel("uiPanelBaseButtons", out this.uiPanelBaseButtonsContainer);
			this.uiPanelBaseButtons.Dock = DockStyle.Bottom;
			this.uiPanelBaseButtons.Height = 42;
			x = 8;
			this.uiHelp = NewButton("uiHelp", this.uiPanelBaseButtonsContainer, ref x, 8, 26, this.uiHelp_Click);
			this.linkWritingBattleplans = new LinkLabel { Name = "linkWritingBattleplans", Bounds = new Rectangle(x, 13, 200, 20) };
			this.linkWritingBattleplans.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWritingBattleplans_LinkClicked);
			this.uiPanelBaseButtonsContainer.Controls.Add(this.linkWritingBattleplans);
			FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, Width = 360, Padding = new Padding(0, 5, 4, 0) };
			x = 0;
			this.uiCancel = NewButton("uiCancel", flow, ref x, 0, 26, this.uiCancel_Click);
			this.uiFinish = NewButton("uiFinish", flow, ref x, 0, 26, this.uiFinish_Click);
			this.uiNext = NewButton("uiNext", flow, ref x, 0, 26, this.uiNext_Click);
			this.uiBack = NewButton("uiBack", flow, ref x, 0, 26, this.uiBack_Click);
			this.uiPanelBaseButtonsContainer.Controls.Add(flow);

			this.battleplanPrinting1 = new Prisanor.RENNENEX.WindowsClient.Controls.BattleplanPrinting(this.components);

			this.ClientSize = new Size(1180, 700);
			this.MinimumSize = new Size(900, 560);
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			this.Name = "frmBattleplanWizard";
			this.Controls.Add(this.uiPanelGroup);
			this.Controls.Add(this.uiPanelInstructions);
			this.Controls.Add(this.uiPanelBaseButtons);
			this.Controls.Add(this.ribbonStatusBar1);
			this.uiPanelManager1.ContainerControl = this;
			this.uiPanelManager1.Panels.Add(this.uiPanelPastGroup);
			this.uiPanelManager1.BeginPanelInfo();
			this.uiPanelManager1.AddDockPanelInfo(this.uiPanelPastGroup.Id, PanelGroupStyle.Tab, PanelDockStyle.Right, false, new Size(PastGroupWidth, 500), true);
			this.uiPanelManager1.EndPanelInfo();
			this.uiPanelGroup.BringToFront();
			this.officeFormAdorner1.Form = this;
			this.Load += new EventHandler(this.frmBattleplanWizard_Load);
			this.Deactivate += new EventHandler(this.frmBattleplanWizard_Deactivate);
			this.FormClosing += new FormClosingEventHandler(this.frmBattleplanWizard_FormClosing);
			this.ResumeLayout(false);
		}

		private static UIPanel NewPanel(string name, out UIPanelInnerContainer container)
		{
			container = new UIPanelInnerContainer { Name = name + "Container" };
			UIPanel panel = new UIPanel { Name = name, Size = new Size(760, 560), Id = Guid.NewGuid(), CaptionVisible = Janus.Windows.UI.InheritableBoolean.False };
			panel.InnerContainer = container;
			return panel;
		}

		private static UIButton NewButton(string name, Control parent, ref int x, int y, int height, EventHandler click)
		{
			// Height 30 makes a 30×30 toolbar button; any other height gives an 80-wide button.
			UIButton button = new UIButton { Name = name, Bounds = new Rectangle(x, y, height == 30 ? 30 : 80, height) };
			if (click != null) button.Click += click;
			parent.Controls.Add(button);
			// Moves x past the button plus a 4-pixel gap, e.g. from 8 to 42 for a 30-wide button.
			x += button.Width + 4;
			return button;
		}

		private static UIButton NewSideButton(string name, EventHandler click)
		{
			UIButton button = new UIButton { Name = name, AutoSize = true, Height = 26 };
			button.Click += click;
			return button;
		}

		/// <summary>A list grid on top, the selected item's grid below it and a row of buttons at the bottom.</summary>
		private static void FillSidePanel(Control container, GridEX list, GridEX selected, params UIButton[] buttons)
		{
			FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(2, 3, 0, 0) };
			flow.Controls.AddRange(buttons);
			list.Dock = DockStyle.Top;
			list.Height = 170;
			selected.Dock = DockStyle.Fill;
			// The Fill grid is added first so it docks last and takes only the space left by the
			// top list and the bottom button row.
			container.Controls.AddRange(new Control[] { selected, list, flow });
		}
	}
}

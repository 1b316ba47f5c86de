using System;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
	public partial class TutorialView : ViewControl
    {
		#region Private Variables

		private long langID;

		#endregion Private Variables

		#region Constructors and Destructors

		public TutorialView()
		{
			InitializeComponent();

			// Language ID 1 is used until settings are available.
			if (Program.Settings != null) langID = Program.Settings.LanguageID;
			else langID = 1;

			//Set the Panel properties
			if (this.Panel != null)
			{
				// With no panel at construction time, DockChanged is never hooked up, and the
				// close button is then only set by the ribbon button.
				Panel.DockChanged += new EventHandler(Panel_DockChanged);
			}
		}

		#endregion Constructors and Destructors

		#region Methods

		public override void ActivateView ( Janus.Windows.Ribbon.Ribbon ribbonMerge )
		{
			if (ribbonMerge != null && ribbonTutorialView != null)
			{
				// The view's own ribbon is hidden, so its commands reach the user only through
				// this merge.
				ribbonMerge.MergeRibbon(ribbonTutorialView);
			}
			base.ActivateView(ribbonMerge);
		}

		public override void DeactivateView ()
		{
			if (ribbonTutorialView != null)
			{
			}
			base.DeactivateView();
		}

		/// <summary>
		/// sets the skin to ribbon based on the user selection
		/// </summary>
		public override string Office2007ColorScheme
		{
			get
			{
				return base.Office2007ColorScheme;
			}
			set
			{
				base.Office2007ColorScheme = value;
			
				// set color theme
				if (value == "Black") // Black
				{
					ribbonTutorialView.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Black;

					// set the visual style now
					visualStyleManager1.DefaultColorScheme = value;
				}
				else if (value == "Blue") // Blue
				{
					ribbonTutorialView.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;

					// set the visual style now
					visualStyleManager1.DefaultColorScheme = value;
				}
				else if (value == "Silver") // Silver
				{
					ribbonTutorialView.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Silver;

					// set the visual style now
					visualStyleManager1.DefaultColorScheme = value;
				}
				else // "Custom"
				{
					// Any value other than "Black", "Blue" or "Silver", null included, falls
					// through to the custom scheme with the current custom colour.
					ribbonTutorialView.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
					ribbonTutorialView.Office2007CustomColor = Office2007CustomColor;

					// set the visual style now
					visualStyleManager1.DefaultColorScheme = "Custom";
					visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = Office2007CustomColor;
				}
			}
		}

		/// <summary>
		/// sets the office 2007 custom color for ribbon based on the user input
		/// </summary>
		public override System.Drawing.Color Office2007CustomColor
		{
			get
			{
				return base.Office2007CustomColor;
			}
			set
			{
				base.Office2007CustomColor = value;
				ribbonTutorialView.Office2007CustomColor = base.Office2007CustomColor;
				// The colour is written into whichever scheme is currently the default, so it only
				// reaches the "Custom" scheme after Office2007ColorScheme has selected it.
				visualStyleManager1.ColorSchemes[visualStyleManager1.DefaultColorScheme].Office2007CustomColor
					= base.Office2007CustomColor;
			}
		}

		/// <summary>
		/// Gets the Localized Text.
		/// </summary>
		public void GetLocalizedText ()
		{
			// The caption names the action the button takes in the panel's present state.
			btncmdDockUndockTutorialView.Text = Panel != null && Panel.DockState != Janus.Windows.UI.Dock.PanelDockState.Docked ? "Dock Tutorial Panel" : "Undock Tutorial Panel";
		}

		public override bool AppIsClosing ()
		{
			SaveSettings();
			return true;
		}

		public override void SaveSettings ()
		{
			if (User != null && User.UserID != 0 && User.UserViewSettings != null)
			{}
		}

		public override void ApplySettings()
		{
			if (User != null && User.UserID != 0)
			{}
		}

		private void ExceptionDialog (Exception ex)
		{

			Dialogs.frmException dlg = new Dialogs.frmException(User, ex);
			dlg.Office2007CustomColor = this.Office2007CustomColor;
			dlg.Office2007ColorScheme = this.Office2007ColorScheme;
			dlg.ShowDialog();
			// ShowDialog does not dispose the form, so it is released here after it closes.
			dlg.Dispose();
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Gets or Sets the User property.
		/// </summary>
		public override User User
		{
			get
			{
				return base.User;
			}
			set
			{
				base.User = value;
				if (User == null || User.AccountID == 0)
				{
					// With no user, or a user with account ID 0, the program-wide language
					// applies once settings are available. Text is reloaded only when the
					// language changed.
					if (Program.Settings != null && langID != Program.Settings.LanguageID)
					{
						langID = Program.Settings.LanguageID;
						GetLocalizedText();
					}
				}
				else
				{
					if (langID != User.Language)
					{
						langID = User.Language;
						GetLocalizedText();
					}
					ApplySettings();
				}
			}
		}

        /// <summary>
        /// Gets or Sets the URL Property.
        /// </summary>
        public string URL
        {
            get
            {
                return "";
            }
            set
            {
                if (value != null && value != "")
                {
                }
            }
        }

		public override void RefreshUserSettings ()
		{
			base.RefreshUserSettings();
			ApplySettings();
		}

		public override bool Printable
		{
			get { return true; }
		}
		public override void Print ()
		{
			try
			{
			}
			catch(Exception ex)
			{
				ExceptionDialog(ex);
			}
		}

		public override Ribbon RibbonControl
		{
			get { return ribbonTutorialView; }
		}

		#endregion Properties

		private void btncmdDockUndockTutorialView_Click(object sender, CommandEventArgs e)
		{
			if (this.Panel != null)
			{
				// Any state other than Docked is treated as floating, so the button docks it back.
				if (Panel.DockState == Janus.Windows.UI.Dock.PanelDockState.Docked)
				{	
					Panel.UndockPanel();
					// The caption and close button are set here to match the new state straight
					// away.
					Panel.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.True;
					btncmdDockUndockTutorialView.Text = "Dock Tutorial Panel";
				}
				else
				{
					Panel.DockPanel();
					Panel.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
					btncmdDockUndockTutorialView.Text = "Undock Tutorial Panel";
				}
			}
		}

		private void Panel_DockChanged(object sender, EventArgs e)
		{
			// This also runs when the user drags the panel, so the close button shows only while
			// the panel floats, however the dock state changed.
			if (Panel.DockState == Janus.Windows.UI.Dock.PanelDockState.Floating)
				Panel.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.True;
			else
				Panel.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
		}
    }
}

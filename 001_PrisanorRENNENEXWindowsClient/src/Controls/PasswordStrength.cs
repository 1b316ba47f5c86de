/*
 * Rates a password and shows the rating as a colored background image with a localized caption,
 * plus a Janus super tip while the pointer is over the caption. CheckPasswordStrength gets a score
 * from ComputeStrength, which adds points for length, mixed case, digits and listed symbols and
 * subtracts points for runs of one character, using CountCharacters and CheckRepeatingCharacters.
 * The score then picks one of five bands. The chosen Strength is stored for PswdStrength, and its
 * name is the localization key for the caption. The language comes from the shared settings at
 * construction and can be changed through LangID, which refreshes the caption and the tooltip
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.WindowsClient.Properties;
using Prisanor.RENNENEX.Localization;
using Janus.Windows.Common;

namespace Prisanor.RENNENEX.WindowsClient.Controls
{
    public partial class PasswordStrength : UserControl
    {
        #region Private Data Members
        private VisualStyleManager mVisualStyleManager;
        private Helpers.Settings settings;
        private long langID;
        /// <summary>
        /// Characters counted as digits and as symbols by ComputeStrength; letters, spaces and any
        /// character not listed add nothing.
        /// </summary>
        private string numericChars = "0123456789";
        private string nonAlphaNumeric = @"`~!@#$%^&*()-_=+{}[]:;""'\|<>,./?";
        /// <summary>
        /// Stays VeryWeak until the first CheckPasswordStrength call.
        /// </summary>
        private Strength mPasswordStrength = Strength.VeryWeak;
        string office2007ColorScheme = "CornflowerBlue";
        System.Drawing.Color office2007CustomColor = Color.CornflowerBlue;
        SuperTipSettings supertipSettings = new SuperTipSettings ();
        /// <summary>
        /// Each name doubles as the localization key for the caption, through ToString().
        /// </summary>
        public enum Strength
        {
            VeryWeak = 0,
            Weak = 1,
            Medium = 2,
            Strong = 3,
            VeryStrong = 4
        }
        #endregion Private Data Members

        #region Constructor
        public PasswordStrength()
        {
            InitializeComponent();
            // Falls back to default settings when Program.Settings is null.
            settings = Program.Settings ?? new Helpers.Settings();
            langID = settings.LanguageID;
            supertipSettings.ToolTipStyle = ToolTipStyle.Office2007;
            supertipSettings.WordWrap = true;
        }
        #endregion

        #region Public Properties

        public VisualStyleManager VisualStyleManager
		{
			set 
			{				
				mVisualStyleManager = value;
				if (mVisualStyleManager != null)
					mVisualStyleManager.ColorSchemeChanged += new ColorSchemeChangedEventHandler(mVisualStyleManager_ColorSchemeChanged);
			}
			get 
			{
				return mVisualStyleManager;
			}
		}
		/// <summary>
		/// Copies the scheme's name and custom color into the two properties below.
		/// </summary>
		public void mVisualStyleManager_ColorSchemeChanged(object sender, ColorSchemeChangedEventArgs e)
		{
			this.Office2007CustomColor = e.ColorScheme.Office2007CustomColor;
			this.Office2007ColorScheme = e.ColorScheme.Name;
		}

        public string Office2007ColorScheme
		{
			get
			{
				return this.office2007ColorScheme;
			}
			set
			{
				this.office2007ColorScheme = value;
			}
		}
		public System.Drawing.Color Office2007CustomColor
		{
			get 
			{
				return this.office2007CustomColor;
			}
			set
			{
				this.office2007CustomColor = value;
			}
		}

        /// <summary>
        /// The tooltip text is assigned only in this setter, so the super tip has no localized text
        /// until LangID is set.
        /// </summary>
        public long LangID
        {
            set
            {
                langID = value;
                lblText.Text = LocalizationFunctions.GetLocalizedText(langID, "PasswordStrength", mPasswordStrength.ToString());
                supertipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, "PasswordStrength", "TooltipText");
            }
            get
            {
                return langID;
            }
        }

        public Strength PswdStrength { get { return mPasswordStrength; } }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Bands by score: below 22 VeryWeak, 22–49 Weak, 50–61 Medium, 62–84 Strong, 85 and up
        /// VeryStrong. Negative scores fall into VeryWeak. Returns the raw score, not the band.
        /// </summary>
        public int CheckPasswordStrength(string password)
        {
            int score = ComputeStrength(password);
            // Each resource read makes a new bitmap, so the one it replaces is released below.
            Image oldImage = this.BackgroundImage;

            if (score < 22)
            {
                this.BackgroundImage = Resources.PasswordRed;
                mPasswordStrength = Strength.VeryWeak;
            }
            else if (score >= 22 && score < 50)
            {
                this.BackgroundImage = Resources.PasswordOrange;
                mPasswordStrength = Strength.Weak;
            }
            else if (score >= 50 && score < 62)
            {
                this.BackgroundImage = Resources.PasswordYellow;
                mPasswordStrength = Strength.Medium;
            }
            else if (score >= 62 && score < 85)
            {
                this.BackgroundImage = Resources.PasswordYellowGreen;
                mPasswordStrength = Strength.Strong;
            }
            else
            {
                this.BackgroundImage = Resources.PasswordGreen;
                mPasswordStrength = Strength.VeryStrong;
            }

            if (oldImage != null) oldImage.Dispose();
            lblText.Text = LocalizationFunctions.GetLocalizedText(langID, "PasswordStrength", mPasswordStrength.ToString());
            return score;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// The password must not be null, since ToCharArray is called on it. Passwords shorter than
        /// five characters score 0. Example: "Abcde1!" scores 7×3=21, +12 for mixed case, +12 for
        /// one digit and +12 for one symbol, giving 57 (Medium).
        /// </summary>
        private int ComputeStrength(string password)
        {
            int score = 0;

            char[] chararr = password.ToCharArray();

            if (password.Length >= 5)
            {
                score = password.Length * 3;

                // True only when the password holds at least one lowercase and one uppercase
                // letter. If it lacks either case, lowering or raising it leaves it unchanged.
                if (password != password.ToLower() && password != password.ToUpper()) score = score + 12;


                int numberofnumericchars = CountCharacters(chararr, numericChars.ToCharArray());

                // Digit and symbol bonuses are capped: one character gives 12, two or more give
                // 18.
                if (numberofnumericchars == 1)
                    score = score + 12;
                else if (numberofnumericchars >= 2)
                    score = score + 18;

                int numberofnonalphanumeric = CountCharacters(chararr, nonAlphaNumeric.ToCharArray());

                if (numberofnonalphanumeric == 1)
                    score = score + 12;
                else if (numberofnonalphanumeric >= 2)
                    score = score + 18;

                // Each repeat point from CheckRepeatingCharacters costs 5.
                score = score - (CheckRepeatingCharacters(chararr) * 5);
            }
            return score;
        }
        /// <summary>
        /// Counts the password characters that appear anywhere in the set. The break stops a
        /// character from being counted twice if the set lists it more than once.
        /// </summary>
        private int CountCharacters(char[] pswchars, char[] charstocount)
        {
            int counter = 0;

            for (int i = 0; i < pswchars.Length; i++)
            {
                for (int k = 0; k < charstocount.Length; k++)
                {
                    if (pswchars[i] == charstocount[k])
                    {
                        counter = counter + 1;
                        break;
                    }
                }
            }

            return counter;
        }
        /// <summary>
        /// A run of n identical adjacent characters adds n−2 points. For "aaaa", the characters at
        /// positions 2 and 3 each add one point, for 2 in total. Arrays shorter than three
        /// characters return 0.
        /// </summary>
        private int CheckRepeatingCharacters(char[] pswchars)
        {
           int points=0;
           int repeats=0;
           if(pswchars.Length<3)
               return 0;

           char prev=pswchars[0];
           for(int i =1; i<pswchars.Length; i++)
           {
               if(pswchars[i]==prev)
               {
                   repeats++;
                   if(repeats>=2)
                   {
                       points++;
                   }
               }
               else
               {
                   // A different character starts a new run, with no repeats yet.
                   prev=pswchars[i];
                   repeats=0;
               }
           }
           return points;
        }
        #endregion Private Methods

        /// <summary>
        /// Keeps the label inset 2 px on each side and 1 px at top and bottom, so the stretched
        /// background shows around it.
        /// </summary>
        private void PasswordStrength_Resize(object sender, EventArgs e)
        {
            lblText.Left = 2;
            lblText.Width = this.Width - 4;
            lblText.Top = 1;
            lblText.Height = this.Height - 2;
        }

        private void PasswordStrength_MouseEnter(object sender, EventArgs e)
        {
        }

        private void PasswordStrength_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblText_MouseEnter(object sender, EventArgs e)
        {
            // Lengthens the pop-up time from the designer's 2000 ms, so the wrapped tooltip text
            // stays readable.
            this.janusSuperTip1.AutoPopDelay = 15000;
            this.janusSuperTip1.Show(supertipSettings, this); 
        }

        private void lblText_MouseLeave(object sender, EventArgs e)
        {
            this.janusSuperTip1.HideActiveToolTip();
        }
    }
}

/*
 * Holds the user and company for this calendar settings control and lets a host restyle its Janus
 * controls. The visual style manager carries named color schemes. Setting Office2007ColorScheme to
 * "Black", "Blue" or "Silver" selects that scheme by name. Any other name switches to the "Custom"
 * scheme, tinted with the stored custom color.
 */
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Controls
{
    public partial class CalendarSettings : UserControl
    {
        private User mUser;
        private Company mCompany;
        private string office2007ColorScheme = "CornflowerBlue";
        private System.Drawing.Color office2007CustomColor = System.Drawing.Color.CornflowerBlue;

        public CalendarSettings()
        {
            InitializeComponent();
            mUser = new User();
        }

        #region Properties
        public User User
        {
            set
            {
                mUser = value;
                // A null user, or one with UserID 0, also clears the company.
                if ((mUser == null) || (mUser.UserID == 0))
                {
                    mCompany = null;
                }
            }
            get { return mUser; }
        }
        public Company Company
        {
            set
            {
                mCompany = value;
                // A company with CompanyID 0 is stored as null, so the getter returns null instead
                // of that company.
                if ((mCompany == null) || (mCompany.CompanyID == 0))
                {
                    mCompany = null;
                }
            }
            get { return mCompany; }
        }


        #endregion

        #region Form Color settings

        public string Office2007ColorScheme
        {
            get
            {
                return this.office2007ColorScheme;
            }
            set
            {
                this.office2007ColorScheme = value;
                switch (this.office2007ColorScheme)
                {
                    case "Black":
                        this.visualStyleManager1.DefaultColorScheme = this.office2007ColorScheme;
                        break;
                    case "Blue":
                        this.visualStyleManager1.DefaultColorScheme = this.office2007ColorScheme;
                        break;
                    case "Silver":
                        this.visualStyleManager1.DefaultColorScheme = this.office2007ColorScheme;
                        break;
                    // Any other name, including null or the default "CornflowerBlue", selects the
                    // Custom scheme. That scheme is tinted with the current custom color.
                    default:
                        this.visualStyleManager1.DefaultColorScheme = "Custom";
                        this.visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = this.office2007CustomColor;
                        break;
                }
            }
        }

        public Color Office2007CustomColor
        {
            get
            {
                return this.office2007CustomColor;
            }
            set
            {
                this.office2007CustomColor = value;
                // This recolors the Custom scheme even while Black, Blue or Silver is active. The
                // change shows only once Custom becomes the default scheme.
                this.visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = this.office2007CustomColor;
            }
        }
        #endregion
    }
}

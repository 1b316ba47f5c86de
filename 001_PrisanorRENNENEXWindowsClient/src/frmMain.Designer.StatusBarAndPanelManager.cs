/*
 * Builds part of the main form's layout in one pass. It creates a ribbon group with an 86-swatch
 * color gallery, a user-options ribbon group with three buttons and a check box, a status bar
 * holding a progress bar and two labels, a header panel docked to the top, and the docking panel
 * manager with its tree of panels. Every statement writes to form fields, so those fields must
 * already hold constructed objects. Event handlers are attached only after the initial values of
 * their commands, so those assignments never reach the handlers. The panel tree is built in two
 * passes: first each panel gets a Guid Id and is added to its parent, then BeginPanelInfo starts
 * AddDockPanelInfo calls that name the same Guid values to place the panels.
 */
namespace Prisanor.RENNENEX.WindowsClient
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so all of its work is side effects on form
        /// fields. Every AddRange and Add call appends, which means running it a second time would
        /// repeat every collection insertion below. The order inside it matters: items and panels
        /// are configured or given Ids around the point where they join their parents, and dock
        /// placement comes last, after the whole panel tree exists.
        /// </summary>
        private void InitializeGalleryStatusBarAndPanelManager()
        {
            // Reads the resources stored for frmMain. Each GetObject key used below
            // ("btncmdChangePassphrase.Icon", "btncmdDatabaseConnectionSetup.Icon",
            // "btncmdLanguage.Icon", "panel1.BackgroundImage", "uiPanelManager1.LayoutStream")
            // must match an entry in that resource set. A key that is absent makes GetObject
            // return null, and the casts pass the null through unchanged instead of failing at
            // this point.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));



            // The group is set as the image source for its own super tip. Every command and group
            // below repeats this self-reference, so a command added by hand should follow the same
            // pattern.
            this.ribbonGroupColorScheme.SuperTipSettings.ImageListProvider = this.ribbonGroupColorScheme;

            // Caption of the color-scheme ribbon group; the gallery below is configured here, but
            // this method places no commands into this group.
            this.ribbonGroupColorScheme.Text = "Color Scheme";

            ((Janus.Windows.Ribbon.DropDownCommand)(this.galleryColor)).Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.dropDownCommand1});

            // The order of this array is the order in which the swatches appear: grays, reds,
            // oranges and browns, yellows, greens, cyans, blues, and finally purples and pinks.
            // There are 86 entries, and each one is configured below with a BackColor, Key and
            // Name. Every field named here must already hold a constructed item, because the array
            // is built from their current values.
            this.galleryColor.GalleryItems.AddRange(new Janus.Windows.Ribbon.GalleryItem[] {
            this.galleryCornflowerBlue,
            this.galleryBlack,
            this.galleryBlue,
            this.gallerySilver,
            this.galleryDimGray,
            this.galleryGray,
            this.galleryDarkGray,
            this.galleryLightGray,
            this.galleryDeepRed,
            this.galleryMaroon,
            this.galleryDarkRed,
            this.galleryScarlett,
            this.galleryRed,
            this.galleryCrimson,
            this.galleryBrown,
            this.galleryFirebrick,
            this.galleryIndianRed,
            this.galleryLightCoral,
            this.galleryRosyBrown,
            this.gallerySalmon,
            this.galleryTomato,
            this.galleryDarkSalmon,
            this.galleryCoral,
            this.galleryOrangeRed,
            this.galleryLightSalmon,
            this.gallerySienna,
            this.galleryChocolate,
            this.gallerySaddleBrown,
            this.gallerySandyBrown,
            this.galleryPeru,
            this.galleryDarkOrange,
            this.galleryBurlyWood,
            this.galleryTan,
            this.galleryOrange,
            this.galleryDarkGoldenrod,
            this.galleryGoldenrod,
            this.galleryGold,
            this.galleryKhaki,
            this.galleryPaleGoldenrod,
            this.galleryDarkKhaki,
            this.galleryOlive,
            this.galleryOliveDrab,
            this.galleryYellowGreen,
            this.galleryDarkOliveGreen,
            this.galleryDarkSeaGreen,
            this.galleryForestGreen,
            this.galleryDeepGreen,
            this.galleryDarkGreen,
            this.galleryGreen,
            this.gallerySeaGreen,
            this.galleryMediumSeaGreen,
            this.gallerySpringGreen,
            this.galleryMediumSpringGreen,
            this.galleryMediumAquamarine,
            this.galleryAquamarine,
            this.galleryLightSeaGreen,
            this.galleryDarkSlateGray,
            this.galleryTeal,
            this.galleryDarkTurquoise,
            this.galleryCadetBlue,
            this.galleryPowderBlue,
            this.galleryDeepSkyBlue,
            this.gallerySkyBlue,
            this.galleryLightSkyBlue,
            this.gallerySteelBlue,
            this.galleryDodgerBlue,
            this.gallerySlateGray,
            this.galleryLightSlateGray,
            this.galleryLightSteelBlue,
            this.galleryRoyalBlue,
            this.galleryNavy,
            this.galleryMidnightBlue,
            this.galleryDarkBlue,
            this.galleryMediumBlue,
            this.galleryBrightBlue,
            this.gallerySlateBlue,
            this.galleryDarkSlateBlue,
            this.galleryMediumSlateBlue,
            this.galleryMediumPurple,
            this.galleryViolet,
            this.galleryBlueViolet,
            this.galleryIndigo,
            this.galleryDarkOrchid,
            this.galleryDarkMagenta,
            this.galleryPaleVioletRed,
            this.galleryLightPink});

            // No swatch below is given an image, and the image size is zero. That leaves each
            // item's BackColor as the only per-swatch visual property this method sets.
            this.galleryColor.ImageSize = new System.Drawing.Size(0, 0);
            // Color.Empty sets no gallery-wide background color, so the only colors given are the
            // per-item BackColor values that follow.
            this.galleryColor.ItemsBackColor = System.Drawing.Color.Empty;
            // Each cell is 32 by 32. Keep ItemsHeight and ItemsWidth equal if the swatches should
            // stay square.
            this.galleryColor.ItemsHeight = 32;
            // The ImageOnly item style, together with the missing images, means swatch captions
            // are not what distinguishes the items.
            this.galleryColor.ItemsStyle = Janus.Windows.Ribbon.CommandStyle.ImageOnly;
            this.galleryColor.ItemsWidth = 32;
            this.galleryColor.Key = "galleryColor";
            // 86 swatches are added above, so a limit of 90 leaves room for four more before it is
            // reached.
            this.galleryColor.MaxDropDownItems = 90;
            // If at most 11 swatches sit in a row, the 86 swatches fill seven full rows (7 × 11 =
            // 77) and then a last row of 9.
            this.galleryColor.MaxGalleryColumns = 11;
            this.galleryColor.Name = "galleryColor";
            // The gallery command itself is small and image-only with an empty Text, so on the
            // ribbon it shows only as a compact image-style control.
            this.galleryColor.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.galleryColor.Style = Janus.Windows.Ribbon.CommandStyle.ImageOnly;
            this.galleryColor.SuperTipSettings.ImageListProvider = this.galleryColor;
            this.galleryColor.Text = "";

            // dropDownCommand1 is the only entry in the gallery's Commands collection. It was put
            // there through the cast to DropDownCommand just above the item list, and like the
            // gallery it gets an empty Text.
            this.dropDownCommand1.Key = "dropDownCommand1";
            this.dropDownCommand1.Name = "dropDownCommand1";
            this.dropDownCommand1.SuperTipSettings.ImageListProvider = this.dropDownCommand1;
            this.dropDownCommand1.Text = "";

            // First swatch in the gallery. Its Key is the bare color name, while Name keeps the
            // field name. Every swatch follows the same Key/Name split, so code that looks up a
            // swatch must use whichever of the two it was written against.
            this.galleryCornflowerBlue.BackColor = System.Drawing.Color.CornflowerBlue;
            this.galleryCornflowerBlue.Key = "CornflowerBlue";
            this.galleryCornflowerBlue.Name = "galleryCornflowerBlue";
            // Like every other command here, the swatch is the image source for its own super tip.
            this.galleryCornflowerBlue.SuperTipSettings.ImageListProvider = this.galleryCornflowerBlue;

            this.galleryBlack.BackColor = System.Drawing.Color.Black;
            this.galleryBlack.Key = "Black";
            this.galleryBlack.Name = "galleryBlack";
            this.galleryBlack.SuperTipSettings.ImageListProvider = this.galleryBlack;

            this.galleryBlue.BackColor = System.Drawing.Color.LightSteelBlue;
            this.galleryBlue.Key = "Blue";
            this.galleryBlue.Name = "galleryBlue";
            this.galleryBlue.SuperTipSettings.ImageListProvider = this.galleryBlue;

            this.gallerySilver.BackColor = System.Drawing.Color.Silver;
            this.gallerySilver.Key = "Silver";
            this.gallerySilver.Name = "gallerySilver";
            this.gallerySilver.SuperTipSettings.ImageListProvider = this.gallerySilver;

            this.galleryDimGray.BackColor = System.Drawing.Color.DimGray;
            this.galleryDimGray.Key = "DimGray";
            this.galleryDimGray.Name = "galleryDimGray";
            this.galleryDimGray.SuperTipSettings.ImageListProvider = this.galleryDimGray;

            this.galleryGray.BackColor = System.Drawing.Color.Gray;
            this.galleryGray.Key = "Gray";
            this.galleryGray.Name = "galleryGray";
            this.galleryGray.SuperTipSettings.ImageListProvider = this.galleryGray;

            this.galleryDarkGray.BackColor = System.Drawing.Color.DarkGray;
            this.galleryDarkGray.Key = "DarkGray";
            this.galleryDarkGray.Name = "galleryDarkGray";
            this.galleryDarkGray.SuperTipSettings.ImageListProvider = this.galleryDarkGray;

            this.galleryLightGray.BackColor = System.Drawing.Color.LightGray;
            this.galleryLightGray.Key = "LightGray";
            this.galleryLightGray.Name = "galleryLightGray";
            this.galleryLightGray.SuperTipSettings.ImageListProvider = this.galleryLightGray;

            // With three arguments, FromArgb builds a fully opaque color, here red 64, green 0,
            // blue 0. The (int)(byte) casts keep each literal within the 0–255 range that a
            // channel accepts.
            this.galleryDeepRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.galleryDeepRed.Key = "DeepRed";
            this.galleryDeepRed.Name = "galleryDeepRed";
            this.galleryDeepRed.SuperTipSettings.ImageListProvider = this.galleryDeepRed;

            this.galleryMaroon.BackColor = System.Drawing.Color.Maroon;
            this.galleryMaroon.Key = "Maroon";
            this.galleryMaroon.Name = "galleryMaroon";
            this.galleryMaroon.SuperTipSettings.ImageListProvider = this.galleryMaroon;

            this.galleryDarkRed.BackColor = System.Drawing.Color.DarkRed;
            this.galleryDarkRed.Key = "DarkRed";
            this.galleryDarkRed.Name = "galleryDarkRed";
            this.galleryDarkRed.SuperTipSettings.ImageListProvider = this.galleryDarkRed;

            // Uses the same three-channel form: red 149, green 0, blue 21, with alpha left at 255.
            this.galleryScarlett.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(0)))), ((int)(((byte)(21)))));
            this.galleryScarlett.Key = "Scarlett";
            this.galleryScarlett.Name = "galleryScarlett";
            this.galleryScarlett.SuperTipSettings.ImageListProvider = this.galleryScarlett;

            this.galleryRed.BackColor = System.Drawing.Color.Red;
            this.galleryRed.Key = "Red";
            this.galleryRed.Name = "galleryRed";
            this.galleryRed.SuperTipSettings.ImageListProvider = this.galleryRed;

            this.galleryCrimson.BackColor = System.Drawing.Color.Crimson;
            this.galleryCrimson.Key = "Crimson";
            this.galleryCrimson.Name = "galleryCrimson";
            this.galleryCrimson.SuperTipSettings.ImageListProvider = this.galleryCrimson;

            this.galleryBrown.BackColor = System.Drawing.Color.Brown;
            this.galleryBrown.Key = "Brown";
            this.galleryBrown.Name = "galleryBrown";
            this.galleryBrown.SuperTipSettings.ImageListProvider = this.galleryBrown;

            this.galleryFirebrick.BackColor = System.Drawing.Color.Firebrick;
            this.galleryFirebrick.Key = "Firebrick";
            this.galleryFirebrick.Name = "galleryFirebrick";
            this.galleryFirebrick.SuperTipSettings.ImageListProvider = this.galleryFirebrick;

            this.galleryIndianRed.BackColor = System.Drawing.Color.IndianRed;
            this.galleryIndianRed.Key = "IndianRed";
            this.galleryIndianRed.Name = "galleryIndianRed";
            this.galleryIndianRed.SuperTipSettings.ImageListProvider = this.galleryIndianRed;

            this.galleryLightCoral.BackColor = System.Drawing.Color.LightCoral;
            this.galleryLightCoral.Key = "LightCoral";
            this.galleryLightCoral.Name = "galleryLightCoral";
            this.galleryLightCoral.SuperTipSettings.ImageListProvider = this.galleryLightCoral;

            this.galleryRosyBrown.BackColor = System.Drawing.Color.RosyBrown;
            this.galleryRosyBrown.Key = "RosyBrown";
            this.galleryRosyBrown.Name = "galleryRosyBrown";
            this.galleryRosyBrown.SuperTipSettings.ImageListProvider = this.galleryRosyBrown;

            this.gallerySalmon.BackColor = System.Drawing.Color.Salmon;
            this.gallerySalmon.Key = "Salmon";
            this.gallerySalmon.Name = "gallerySalmon";
            this.gallerySalmon.SuperTipSettings.ImageListProvider = this.gallerySalmon;

            this.galleryTomato.BackColor = System.Drawing.Color.Tomato;
            this.galleryTomato.Key = "Tomato";
            this.galleryTomato.Name = "galleryTomato";
            this.galleryTomato.SuperTipSettings.ImageListProvider = this.galleryTomato;

            this.galleryDarkSalmon.BackColor = System.Drawing.Color.DarkSalmon;
            this.galleryDarkSalmon.Key = "DarkSalmon";
            this.galleryDarkSalmon.Name = "galleryDarkSalmon";
            this.galleryDarkSalmon.SuperTipSettings.ImageListProvider = this.galleryDarkSalmon;

            this.galleryCoral.BackColor = System.Drawing.Color.Coral;
            this.galleryCoral.Key = "Coral";
            this.galleryCoral.Name = "galleryCoral";
            this.galleryCoral.SuperTipSettings.ImageListProvider = this.galleryCoral;

            this.galleryOrangeRed.BackColor = System.Drawing.Color.OrangeRed;
            this.galleryOrangeRed.Key = "OrangeRed";
            this.galleryOrangeRed.Name = "galleryOrangeRed";
            this.galleryOrangeRed.SuperTipSettings.ImageListProvider = this.galleryOrangeRed;

            this.galleryLightSalmon.BackColor = System.Drawing.Color.LightSalmon;
            this.galleryLightSalmon.Key = "LightSalmon";
            this.galleryLightSalmon.Name = "galleryLightSalmon";
            this.galleryLightSalmon.SuperTipSettings.ImageListProvider = this.galleryLightSalmon;

            this.gallerySienna.BackColor = System.Drawing.Color.Sienna;
            this.gallerySienna.Key = "Sienna";
            this.gallerySienna.Name = "gallerySienna";
            this.gallerySienna.SuperTipSettings.ImageListProvider = this.gallerySienna;

            this.galleryChocolate.BackColor = System.Drawing.Color.Chocolate;
            this.galleryChocolate.Key = "Chocolate";
            this.galleryChocolate.Name = "galleryChocolate";
            this.galleryChocolate.SuperTipSettings.ImageListProvider = this.galleryChocolate;

            this.gallerySaddleBrown.BackColor = System.Drawing.Color.SaddleBrown;
            this.gallerySaddleBrown.Key = "SaddleBrown";
            this.gallerySaddleBrown.Name = "gallerySaddleBrown";
            this.gallerySaddleBrown.SuperTipSettings.ImageListProvider = this.gallerySaddleBrown;

            this.gallerySandyBrown.BackColor = System.Drawing.Color.SandyBrown;
            this.gallerySandyBrown.Key = "SandyBrown";
            this.gallerySandyBrown.Name = "gallerySandyBrown";
            this.gallerySandyBrown.SuperTipSettings.ImageListProvider = this.gallerySandyBrown;

            this.galleryPeru.BackColor = System.Drawing.Color.Peru;
            this.galleryPeru.Key = "Peru";
            this.galleryPeru.Name = "galleryPeru";
            this.galleryPeru.SuperTipSettings.ImageListProvider = this.galleryPeru;

            this.galleryDarkOrange.BackColor = System.Drawing.Color.DarkOrange;
            this.galleryDarkOrange.Key = "DarkOrange";
            this.galleryDarkOrange.Name = "galleryDarkOrange";
            this.galleryDarkOrange.SuperTipSettings.ImageListProvider = this.galleryDarkOrange;

            this.galleryBurlyWood.BackColor = System.Drawing.Color.BurlyWood;
            this.galleryBurlyWood.Key = "BurlyWood";
            this.galleryBurlyWood.Name = "galleryBurlyWood";
            this.galleryBurlyWood.SuperTipSettings.ImageListProvider = this.galleryBurlyWood;

            this.galleryTan.BackColor = System.Drawing.Color.Tan;
            this.galleryTan.Key = "Tan";
            this.galleryTan.Name = "galleryTan";
            this.galleryTan.SuperTipSettings.ImageListProvider = this.galleryTan;

            this.galleryOrange.BackColor = System.Drawing.Color.Orange;
            this.galleryOrange.Key = "Orange";
            this.galleryOrange.Name = "galleryOrange";
            this.galleryOrange.SuperTipSettings.ImageListProvider = this.galleryOrange;

            this.galleryDarkGoldenrod.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.galleryDarkGoldenrod.Key = "DarkGoldenrod";
            this.galleryDarkGoldenrod.Name = "galleryDarkGoldenrod";
            this.galleryDarkGoldenrod.SuperTipSettings.ImageListProvider = this.galleryDarkGoldenrod;

            this.galleryGoldenrod.BackColor = System.Drawing.Color.Goldenrod;
            this.galleryGoldenrod.Key = "Goldenrod";
            this.galleryGoldenrod.Name = "galleryGoldenrod";
            this.galleryGoldenrod.SuperTipSettings.ImageListProvider = this.galleryGoldenrod;

            this.galleryGold.BackColor = System.Drawing.Color.Gold;
            this.galleryGold.Key = "Gold";
            this.galleryGold.Name = "galleryGold";
            this.galleryGold.SuperTipSettings.ImageListProvider = this.galleryGold;

            this.galleryKhaki.BackColor = System.Drawing.Color.Khaki;
            this.galleryKhaki.Key = "Khaki";
            this.galleryKhaki.Name = "galleryKhaki";
            this.galleryKhaki.SuperTipSettings.ImageListProvider = this.galleryKhaki;

            this.galleryPaleGoldenrod.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.galleryPaleGoldenrod.Key = "PaleGoldenrod";
            this.galleryPaleGoldenrod.Name = "galleryPaleGoldenrod";
            this.galleryPaleGoldenrod.SuperTipSettings.ImageListProvider = this.galleryPaleGoldenrod;

            this.galleryDarkKhaki.BackColor = System.Drawing.Color.DarkKhaki;
            this.galleryDarkKhaki.Key = "DarkKhaki";
            this.galleryDarkKhaki.Name = "galleryDarkKhaki";
            this.galleryDarkKhaki.SuperTipSettings.ImageListProvider = this.galleryDarkKhaki;

            this.galleryOlive.BackColor = System.Drawing.Color.Olive;
            this.galleryOlive.Key = "Olive";
            this.galleryOlive.Name = "galleryOlive";
            this.galleryOlive.SuperTipSettings.ImageListProvider = this.galleryOlive;

            this.galleryOliveDrab.BackColor = System.Drawing.Color.OliveDrab;
            this.galleryOliveDrab.Key = "OliveDrab";
            this.galleryOliveDrab.Name = "galleryOliveDrab";
            this.galleryOliveDrab.SuperTipSettings.ImageListProvider = this.galleryOliveDrab;

            this.galleryYellowGreen.BackColor = System.Drawing.Color.YellowGreen;
            this.galleryYellowGreen.Key = "YellowGreen";
            this.galleryYellowGreen.Name = "galleryYellowGreen";
            this.galleryYellowGreen.SuperTipSettings.ImageListProvider = this.galleryYellowGreen;

            this.galleryDarkOliveGreen.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.galleryDarkOliveGreen.Key = "DarkOliveGreen";
            this.galleryDarkOliveGreen.Name = "galleryDarkOliveGreen";
            this.galleryDarkOliveGreen.SuperTipSettings.ImageListProvider = this.galleryDarkOliveGreen;

            this.galleryDarkSeaGreen.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.galleryDarkSeaGreen.Key = "DarkSeaGreen";
            this.galleryDarkSeaGreen.Name = "galleryDarkSeaGreen";
            this.galleryDarkSeaGreen.SuperTipSettings.ImageListProvider = this.galleryDarkSeaGreen;

            this.galleryForestGreen.BackColor = System.Drawing.Color.ForestGreen;
            this.galleryForestGreen.Key = "ForestGreen";
            this.galleryForestGreen.Name = "galleryForestGreen";
            this.galleryForestGreen.SuperTipSettings.ImageListProvider = this.galleryForestGreen;

            // Counterpart of DeepRed on the green channel: red 0, green 64, blue 0, fully opaque.
            this.galleryDeepGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));


            this.galleryDeepGreen.Key = "DeepGreen";
            this.galleryDeepGreen.Name = "galleryDeepGreen";
            this.galleryDeepGreen.SuperTipSettings.ImageListProvider = this.galleryDeepGreen;

            this.galleryDarkGreen.BackColor = System.Drawing.Color.DarkGreen;
            this.galleryDarkGreen.Key = "DarkGreen";
            this.galleryDarkGreen.Name = "galleryDarkGreen";
            this.galleryDarkGreen.SuperTipSettings.ImageListProvider = this.galleryDarkGreen;

            this.galleryGreen.BackColor = System.Drawing.Color.Green;
            this.galleryGreen.Key = "Green";
            this.galleryGreen.Name = "galleryGreen";
            this.galleryGreen.SuperTipSettings.ImageListProvider = this.galleryGreen;

            this.gallerySeaGreen.BackColor = System.Drawing.Color.SeaGreen;
            this.gallerySeaGreen.Key = "SeaGreen";
            this.gallerySeaGreen.Name = "gallerySeaGreen";
            this.gallerySeaGreen.SuperTipSettings.ImageListProvider = this.gallerySeaGreen;

            this.galleryMediumSeaGreen.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.galleryMediumSeaGreen.Key = "MediumSeaGreen";
            this.galleryMediumSeaGreen.Name = "galleryMediumSeaGreen";
            this.galleryMediumSeaGreen.SuperTipSettings.ImageListProvider = this.galleryMediumSeaGreen;

            this.gallerySpringGreen.BackColor = System.Drawing.Color.SpringGreen;
            this.gallerySpringGreen.Key = "SpringGreen";
            this.gallerySpringGreen.Name = "gallerySpringGreen";
            this.gallerySpringGreen.SuperTipSettings.ImageListProvider = this.gallerySpringGreen;

            this.galleryMediumSpringGreen.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.galleryMediumSpringGreen.Key = "MediumSpringGreen";
            this.galleryMediumSpringGreen.Name = "galleryMediumSpringGreen";
            this.galleryMediumSpringGreen.SuperTipSettings.ImageListProvider = this.galleryMediumSpringGreen;

            this.galleryMediumAquamarine.BackColor = System.Drawing.Color.MediumAquamarine;
            this.galleryMediumAquamarine.Key = "MediumAquamarine";
            this.galleryMediumAquamarine.Name = "galleryMediumAquamarine";
            this.galleryMediumAquamarine.SuperTipSettings.ImageListProvider = this.galleryMediumAquamarine;

            this.galleryAquamarine.BackColor = System.Drawing.Color.Aquamarine;
            this.galleryAquamarine.Key = "Aquamarine";
            this.galleryAquamarine.Name = "galleryAquamarine";
            this.galleryAquamarine.SuperTipSettings.ImageListProvider = this.galleryAquamarine;

            this.galleryLightSeaGreen.BackColor = System.Drawing.Color.LightSeaGreen;
            this.galleryLightSeaGreen.Key = "LightSeaGreen";
            this.galleryLightSeaGreen.Name = "galleryLightSeaGreen";
            this.galleryLightSeaGreen.SuperTipSettings.ImageListProvider = this.galleryLightSeaGreen;

            this.galleryDarkSlateGray.BackColor = System.Drawing.Color.DarkSlateGray;
            this.galleryDarkSlateGray.Key = "DarkSlateGray";
            this.galleryDarkSlateGray.Name = "galleryDarkSlateGray";
            this.galleryDarkSlateGray.SuperTipSettings.ImageListProvider = this.galleryDarkSlateGray;

            this.galleryTeal.BackColor = System.Drawing.Color.Teal;
            this.galleryTeal.Key = "Teal";
            this.galleryTeal.Name = "galleryTeal";
            this.galleryTeal.SuperTipSettings.ImageListProvider = this.galleryTeal;

            this.galleryDarkTurquoise.BackColor = System.Drawing.Color.DarkTurquoise;
            this.galleryDarkTurquoise.Key = "DarkTurquoise";
            this.galleryDarkTurquoise.Name = "galleryDarkTurquoise";
            this.galleryDarkTurquoise.SuperTipSettings.ImageListProvider = this.galleryDarkTurquoise;

            this.galleryCadetBlue.BackColor = System.Drawing.Color.CadetBlue;
            this.galleryCadetBlue.Key = "CadetBlue";
            this.galleryCadetBlue.Name = "galleryCadetBlue";
            this.galleryCadetBlue.SuperTipSettings.ImageListProvider = this.galleryCadetBlue;

            this.galleryPowderBlue.BackColor = System.Drawing.Color.PowderBlue;
            this.galleryPowderBlue.Key = "PowderBlue";
            this.galleryPowderBlue.Name = "galleryPowderBlue";
            this.galleryPowderBlue.SuperTipSettings.ImageListProvider = this.galleryPowderBlue;

            this.galleryDeepSkyBlue.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.galleryDeepSkyBlue.Key = "DeepSkyBlue";
            this.galleryDeepSkyBlue.Name = "galleryDeepSkyBlue";
            this.galleryDeepSkyBlue.SuperTipSettings.ImageListProvider = this.galleryDeepSkyBlue;

            this.gallerySkyBlue.BackColor = System.Drawing.Color.SkyBlue;
            this.gallerySkyBlue.Key = "SkyBlue";
            this.gallerySkyBlue.Name = "gallerySkyBlue";
            this.gallerySkyBlue.SuperTipSettings.ImageListProvider = this.gallerySkyBlue;

            this.galleryLightSkyBlue.BackColor = System.Drawing.Color.LightSkyBlue;
            this.galleryLightSkyBlue.Key = "LightSkyBlue";
            this.galleryLightSkyBlue.Name = "galleryLightSkyBlue";
            this.galleryLightSkyBlue.SuperTipSettings.ImageListProvider = this.galleryLightSkyBlue;

            this.gallerySteelBlue.BackColor = System.Drawing.Color.SteelBlue;
            this.gallerySteelBlue.Key = "SteelBlue";
            this.gallerySteelBlue.Name = "gallerySteelBlue";
            this.gallerySteelBlue.SuperTipSettings.ImageListProvider = this.gallerySteelBlue;

            this.galleryDodgerBlue.BackColor = System.Drawing.Color.DodgerBlue;
            this.galleryDodgerBlue.Key = "DodgerBlue";
            this.galleryDodgerBlue.Name = "galleryDodgerBlue";
            this.galleryDodgerBlue.SuperTipSettings.ImageListProvider = this.galleryDodgerBlue;
            // Text is set on only two swatches, this one and galleryLightPink; all the others
            // leave it unset. The Key stays "DodgerBlue" whatever this caption says.
            this.galleryDodgerBlue.Text = "Light Blue";

            this.gallerySlateGray.BackColor = System.Drawing.Color.SlateGray;
            this.gallerySlateGray.Key = "SlateGray";
            this.gallerySlateGray.Name = "gallerySlateGray";
            this.gallerySlateGray.SuperTipSettings.ImageListProvider = this.gallerySlateGray;

            this.galleryLightSlateGray.BackColor = System.Drawing.Color.LightSlateGray;
            this.galleryLightSlateGray.Key = "LightSlateGray";
            this.galleryLightSlateGray.Name = "galleryLightSlateGray";
            this.galleryLightSlateGray.SuperTipSettings.ImageListProvider = this.galleryLightSlateGray;

            this.galleryLightSteelBlue.BackColor = System.Drawing.Color.LightSteelBlue;
            this.galleryLightSteelBlue.Key = "LightSteelBlue";
            this.galleryLightSteelBlue.Name = "galleryLightSteelBlue";
            this.galleryLightSteelBlue.SuperTipSettings.ImageListProvider = this.galleryLightSteelBlue;

            this.galleryRoyalBlue.BackColor = System.Drawing.Color.RoyalBlue;
            this.galleryRoyalBlue.Key = "RoyalBlue";
            this.galleryRoyalBlue.Name = "galleryRoyalBlue";
            this.galleryRoyalBlue.SuperTipSettings.ImageListProvider = this.galleryRoyalBlue;

            // The "Navy" Key is paired with a custom color rather than the named Color.Navy: red
            // 0, green 0, blue 64, opaque. It matches the pattern of DeepRed and DeepGreen.
            this.galleryNavy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.galleryNavy.Key = "Navy";
            this.galleryNavy.Name = "galleryNavy";
            this.galleryNavy.SuperTipSettings.ImageListProvider = this.galleryNavy;

            this.galleryMidnightBlue.BackColor = System.Drawing.Color.MidnightBlue;
            this.galleryMidnightBlue.Key = "MidnightBlue";
            this.galleryMidnightBlue.Name = "galleryMidnightBlue";
            this.galleryMidnightBlue.SuperTipSettings.ImageListProvider = this.galleryMidnightBlue;

            this.galleryDarkBlue.BackColor = System.Drawing.Color.DarkBlue;
            this.galleryDarkBlue.Key = "DarkBlue";
            this.galleryDarkBlue.Name = "galleryDarkBlue";
            this.galleryDarkBlue.SuperTipSettings.ImageListProvider = this.galleryDarkBlue;

            this.galleryMediumBlue.BackColor = System.Drawing.Color.MediumBlue;
            this.galleryMediumBlue.Key = "MediumBlue";
            this.galleryMediumBlue.Name = "galleryMediumBlue";
            this.galleryMediumBlue.SuperTipSettings.ImageListProvider = this.galleryMediumBlue;

            // The Key "BrightBlue" carries the named color Blue. The Key, not the color name,
            // identifies this item.
            this.galleryBrightBlue.BackColor = System.Drawing.Color.Blue;
            this.galleryBrightBlue.Key = "BrightBlue";
            this.galleryBrightBlue.Name = "galleryBrightBlue";
            this.galleryBrightBlue.SuperTipSettings.ImageListProvider = this.galleryBrightBlue;

            this.gallerySlateBlue.BackColor = System.Drawing.Color.SlateBlue;
            this.gallerySlateBlue.Key = "SlateBlue";
            this.gallerySlateBlue.Name = "gallerySlateBlue";
            this.gallerySlateBlue.SuperTipSettings.ImageListProvider = this.gallerySlateBlue;

            this.galleryDarkSlateBlue.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.galleryDarkSlateBlue.Key = "DarkSlateBlue";
            this.galleryDarkSlateBlue.Name = "galleryDarkSlateBlue";
            this.galleryDarkSlateBlue.SuperTipSettings.ImageListProvider = this.galleryDarkSlateBlue;

            this.galleryMediumSlateBlue.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.galleryMediumSlateBlue.Key = "MediumSlateBlue";
            this.galleryMediumSlateBlue.Name = "galleryMediumSlateBlue";
            this.galleryMediumSlateBlue.SuperTipSettings.ImageListProvider = this.galleryMediumSlateBlue;

            this.galleryMediumPurple.BackColor = System.Drawing.Color.MediumPurple;
            this.galleryMediumPurple.Key = "MediumPurple";
            this.galleryMediumPurple.Name = "galleryMediumPurple";
            this.galleryMediumPurple.SuperTipSettings.ImageListProvider = this.galleryMediumPurple;

            this.galleryViolet.BackColor = System.Drawing.Color.Violet;
            this.galleryViolet.Key = "Violet";
            this.galleryViolet.Name = "galleryViolet";
            this.galleryViolet.SuperTipSettings.ImageListProvider = this.galleryViolet;

            this.galleryBlueViolet.BackColor = System.Drawing.Color.BlueViolet;
            this.galleryBlueViolet.Key = "BlueViolet";
            this.galleryBlueViolet.Name = "galleryBlueViolet";
            this.galleryBlueViolet.SuperTipSettings.ImageListProvider = this.galleryBlueViolet;

            this.galleryIndigo.BackColor = System.Drawing.Color.Indigo;
            this.galleryIndigo.Key = "Indigo";
            this.galleryIndigo.Name = "galleryIndigo";
            this.galleryIndigo.SuperTipSettings.ImageListProvider = this.galleryIndigo;

            this.galleryDarkOrchid.BackColor = System.Drawing.Color.DarkOrchid;
            this.galleryDarkOrchid.Key = "DarkOrchid";
            this.galleryDarkOrchid.Name = "galleryDarkOrchid";
            this.galleryDarkOrchid.SuperTipSettings.ImageListProvider = this.galleryDarkOrchid;

            this.galleryDarkMagenta.BackColor = System.Drawing.Color.DarkMagenta;
            this.galleryDarkMagenta.Key = "DarkMagenta";
            this.galleryDarkMagenta.Name = "galleryDarkMagenta";
            this.galleryDarkMagenta.SuperTipSettings.ImageListProvider = this.galleryDarkMagenta;

            this.galleryPaleVioletRed.BackColor = System.Drawing.Color.PaleVioletRed;
            this.galleryPaleVioletRed.Key = "PaleVioletRed";
            this.galleryPaleVioletRed.Name = "galleryPaleVioletRed";
            this.galleryPaleVioletRed.SuperTipSettings.ImageListProvider = this.galleryPaleVioletRed;

            // Last swatch, both in the item array and in this setup sequence; the user-options
            // group begins after it.
            this.galleryLightPink.BackColor = System.Drawing.Color.LightPink;
            this.galleryLightPink.Key = "LightPink";
            this.galleryLightPink.Name = "galleryLightPink";
            this.galleryLightPink.SuperTipSettings.ImageListProvider = this.galleryLightPink;
            this.galleryLightPink.Text = "galleryItem1";
            // 
            // ribbonGroupUserOptions
            // 
            this.ribbonGroupUserOptions.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdChangePassphrase,
            this.btncmdDatabaseConnectionSetup,
            this.btncmdLanguage,
            this.checkBox3RibbonRows});
            // The four commands were added just above in this order: passphrase, database
            // connection, language, check box. That array order is their order in the group, and
            // each is configured below in the same sequence.
            this.ribbonGroupUserOptions.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupUserOptions;
            // An empty ImageKey means the group itself picks no image from an image list.
            this.ribbonGroupUserOptions.ImageKey = "";
            this.ribbonGroupUserOptions.Key = "ribbonGroupUserOptions";
            this.ribbonGroupUserOptions.Name = "ribbonGroupUserOptions";
            this.ribbonGroupUserOptions.SuperTipSettings.ImageListProvider = this.ribbonGroupUserOptions;
            this.ribbonGroupUserOptions.Text = "User & Connection Options";
            // 
            // btncmdChangePassphrase
            // 
            this.btncmdChangePassphrase.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdChangePassphrase.Icon")));
            // The icon is loaded from the form's resources just above. For these command buttons,
            // Key and Name both equal the field name, unlike the swatches, whose Key drops the
            // prefix.
            this.btncmdChangePassphrase.Key = "btncmdChangePassphrase";
            this.btncmdChangePassphrase.Name = "btncmdChangePassphrase";
            // All three buttons in this group use the Mini size style.
            this.btncmdChangePassphrase.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.btncmdChangePassphrase.SuperTipSettings.ImageListProvider = this.btncmdChangePassphrase;
            // The Click handler is attached right after this caption. The cast to ButtonCommand
            // makes the subscription bind to the Click event as ButtonCommand declares it.
            this.btncmdChangePassphrase.Text = "Change Passphrase";
            ((Janus.Windows.Ribbon.ButtonCommand)(this.btncmdChangePassphrase)).Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdChangePassphrase_Click);

            // 
            // btncmdDatabaseConnectionSetup
            // 
            this.btncmdDatabaseConnectionSetup.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdDatabaseConnectionSetup.Icon")));
            // Same shape as the passphrase button: the icon comes from the resources, and Key and
            // Name equal the field name.
            this.btncmdDatabaseConnectionSetup.Key = "btncmdDatabaseConnectionSetup";
            this.btncmdDatabaseConnectionSetup.Name = "btncmdDatabaseConnectionSetup";
            this.btncmdDatabaseConnectionSetup.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.btncmdDatabaseConnectionSetup.SuperTipSettings.ImageListProvider = this.btncmdDatabaseConnectionSetup;
            // Caption first, then the cast-based subscription to
            // btncmdDatabaseConnectionSetup_Click, so setting the caption cannot fire the handler.
            this.btncmdDatabaseConnectionSetup.Text = "Database Connection Settings";
            ((Janus.Windows.Ribbon.ButtonCommand)(this.btncmdDatabaseConnectionSetup)).Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdDatabaseConnectionSetup_Click);

            // 
            // btncmdLanguage
            // 
            this.btncmdLanguage.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdLanguage.Icon")));
            // Also has its icon loaded from the resources, like the other two buttons in the
            // group.
            this.btncmdLanguage.Key = "btncmdLanguage";
            this.btncmdLanguage.Name = "btncmdLanguage";
            this.btncmdLanguage.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Mini;
            this.btncmdLanguage.SuperTipSettings.ImageListProvider = this.btncmdLanguage;
            // The caption is the field name itself. The button then starts hidden, so it does not
            // show in the group until Visible is set to true. This method attaches no Click
            // handler to it.
            this.btncmdLanguage.Text = "btncmdLanguage";
            this.btncmdLanguage.Visible = false;
            // 
            // checkBox3RibbonRows
            // 
            ((Janus.Windows.Ribbon.ButtonCommand)(this.checkBox3RibbonRows)).Checked = true;
            // The checked state is set three ways, all to checked: on the command through the
            // ButtonCommand cast just above, on the hosted check box's Checked, and on its
            // CheckState. This way the command and its control start out in agreement.
            this.checkBox3RibbonRows.CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3RibbonRows.CheckBox.Checked = true;
            this.checkBox3RibbonRows.CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            // Custom text color: red 50, green 74, blue 118, fully opaque.
            this.checkBox3RibbonRows.CheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(74)))), ((int)(((byte)(118)))));
            // Location and Size belong to the hosted check box control. ControlWidth below repeats
            // the width of 175, so the command's slot matches the control.
            this.checkBox3RibbonRows.CheckBox.Location = new System.Drawing.Point(389, 99);
            this.checkBox3RibbonRows.CheckBox.Name = "";
            // A custom scheme with CornflowerBlue, the same pair used by the status bar and the
            // progress bar. CornflowerBlue is also the first swatch in the gallery.
            this.checkBox3RibbonRows.CheckBox.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.checkBox3RibbonRows.CheckBox.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            // The focus rectangle is off, so keyboard focus on the check box draws no dotted
            // outline.
            this.checkBox3RibbonRows.CheckBox.ShowFocusRectangle = false;
            this.checkBox3RibbonRows.CheckBox.Size = new System.Drawing.Size(175, 22);
            this.checkBox3RibbonRows.CheckBox.TabIndex = 0;
            this.checkBox3RibbonRows.CheckBox.Text = "3 Ribbon Rows";
            this.checkBox3RibbonRows.CheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.checkBox3RibbonRows.ControlWidth = 175;
            this.checkBox3RibbonRows.Key = "checkBox3RibbonRows";
            this.checkBox3RibbonRows.Name = "checkBox3RibbonRows";
            this.checkBox3RibbonRows.SuperTipSettings.ImageListProvider = this.checkBox3RibbonRows;
            // The command's own Text is empty because the visible caption "3 Ribbon Rows" is on
            // the hosted check box. The CheckedChanged subscription comes after all the initial
            // checked state, so those assignments do not call checkBox3RibbonRows_CheckedChanged.
            this.checkBox3RibbonRows.Text = "";
            ((Janus.Windows.Ribbon.ButtonCommand)(this.checkBox3RibbonRows)).CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.checkBox3RibbonRows_CheckedChanged);
            // 
            // ribbonContextMenu1
            // 
            this.ribbonContextMenu1.Name = "ribbonContextMenu1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Controls.Add(this.uiProgressBarRefresh);

            // Just above, the progress bar became a child control of the status bar. It is also
            // the Control of progressBarContainer, and the left panel holds that container, so the
            // bar belongs to the status bar in two ways.
            this.ribbonStatusBar1.ImageSize = new System.Drawing.Size(16, 16);
            this.ribbonStatusBar1.LeftPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.progressBarContainer});
            // At y 791 with a height of 23, the bar's bottom edge sits at 814. Its width is 1292,
            // set below.
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 791);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            // Custom scheme in CornflowerBlue, matching the check box and the progress bar.
            this.ribbonStatusBar1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
            this.ribbonStatusBar1.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            // The right panel holds the connection-version label and then the date label. Both
            // start with empty Text, and nothing in this method fills them.
            this.ribbonStatusBar1.RightPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.lblConnectionVersion,
            this.lblStatusDate});
            // Tooltips are off for the bar, yet its super tip component still gets a 2000 ms
            // auto-pop delay and an explicit null image list.
            this.ribbonStatusBar1.ShowToolTips = false;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1292, 23);
            this.ribbonStatusBar1.SuperTipComponent.AutoPopDelay = 2000;
            this.ribbonStatusBar1.SuperTipComponent.ImageList = null;
            // TabStop false keeps keyboard tabbing from stopping on the status bar. TabIndex 23
            // only fixes its place in the order.
            this.ribbonStatusBar1.TabIndex = 23;
            this.ribbonStatusBar1.TabStop = false;
            this.ribbonStatusBar1.Text = "ribbonStatusBar1";
            this.ribbonStatusBar1.UseCompatibleTextRendering = false;

            // Alpha 50 works together with the Custom alpha mode set two lines down. The base
            // background color is Transparent.
            this.uiProgressBarRefresh.BackgroundFormatStyle.Alpha = 50;
            this.uiProgressBarRefresh.BackgroundFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.uiProgressBarRefresh.BackgroundFormatStyle.BackColorAlphaMode = Janus.Windows.UI.AlphaMode.Custom;
            // At (0, 2) inside the status bar, the 200 by 20 bar ends at y 22, which fits within
            // the bar's height of 23.
            this.uiProgressBarRefresh.Location = new System.Drawing.Point(0, 2);
            this.uiProgressBarRefresh.Name = "uiProgressBarRefresh";
            this.uiProgressBarRefresh.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiProgressBarRefresh.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            // The bar shows its percentage as text.
            this.uiProgressBarRefresh.ShowPercentage = true;
            this.uiProgressBarRefresh.Size = new System.Drawing.Size(200, 20);
            this.uiProgressBarRefresh.TabIndex = 25;
            // Hidden at start. It appears only after other code sets Visible, even though its
            // container is already in the left panel.
            this.uiProgressBarRefresh.Visible = false;
            this.uiProgressBarRefresh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // Shares visualStyleManager1 with uiPanelManager1, so both draw their styling from the
            // same manager.
            this.uiProgressBarRefresh.VisualStyleManager = this.visualStyleManager1;
            // The container command wraps the progress bar for the left panel. ControlWidth 200
            // equals the bar's own width; change both together.
            this.progressBarContainer.Control = this.uiProgressBarRefresh;
            this.progressBarContainer.ControlWidth = 200;
            this.progressBarContainer.Key = "progressBarContainer";
            this.progressBarContainer.Name = "progressBarContainer";
            this.progressBarContainer.SuperTipSettings.ImageListProvider = this.progressBarContainer;
            this.progressBarContainer.Text = "";
            // Both labels are plain commands with a Key, a Name and an empty caption. They show
            // nothing until their Text is set at run time.
            this.lblConnectionVersion.Key = "lblConnectionVersion";
            this.lblConnectionVersion.Name = "lblConnectionVersion";
            this.lblConnectionVersion.SuperTipSettings.ImageListProvider = this.lblConnectionVersion;
            this.lblConnectionVersion.Text = "";
            this.lblStatusDate.Key = "lblStatusDate";
            this.lblStatusDate.Name = "lblStatusDate";
            this.lblStatusDate.SuperTipSettings.ImageListProvider = this.lblStatusDate;
            this.lblStatusDate.Text = "";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            // Stretch scales the background image from the resources to fill the whole panel.
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Because it is docked to the top, the panel's width follows its container. Of the
            // Size below, only the height of 53 lasts; the width of 994 is replaced once docking
            // applies.
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 53);
            this.panel1.TabIndex = 0;

            // uiPanelManager1
            // 
            this.uiPanelManager1.AllowPanelDrag = false;
            // With both drag and drop turned off, the user cannot move panels elsewhere, so the
            // layout placed at the end of this method stays as defined.
            this.uiPanelManager1.AllowPanelDrop = false;
            // The manager docks its panels inside this form.
            this.uiPanelManager1.ContainerControl = this;
            // DefaultPanelSettings apply to panels in this manager. Active captions show an image,
            // auto-hide tabs show an image and text, and double-clicking a caption maximizes the
            // group.
            this.uiPanelManager1.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Image;
            this.uiPanelManager1.DefaultPanelSettings.AutoHideTabDisplay = Janus.Windows.UI.Dock.TabDisplayMode.ImageAndText;
            this.uiPanelManager1.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.MaximizeGroup;
            this.uiPanelManager1.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Office2010;
            // Close buttons are hidden here for panels and again for tabbed MDI windows, so
            // neither can be closed from its caption or tab.
            this.uiPanelManager1.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelManager1.DefaultPanelSettings.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
            // Inner areas are drawn as a rounded gradient from LightSteelBlue to AliceBlue, with
            // Alpha 100 under the GradientColor alpha mode.
            this.uiPanelManager1.DefaultPanelSettings.InnerContainerFormatStyle.Alpha = 100;
            this.uiPanelManager1.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uiPanelManager1.DefaultPanelSettings.InnerContainerFormatStyle.BackColorAlphaMode = Janus.Windows.UI.AlphaMode.GradientColor;
            this.uiPanelManager1.DefaultPanelSettings.InnerContainerFormatStyle.BackColorGradient = System.Drawing.Color.AliceBlue;
            this.uiPanelManager1.DefaultPanelSettings.InnerContainerFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Rounded;
            // Tabs inside grouped panels are placed at the bottom.
            this.uiPanelManager1.DefaultPanelSettings.TabAlignment = Janus.Windows.UI.Dock.TabAlignment.Bottom;
            // The layout stream comes from the form's resources. As with the icons, a missing key
            // gives null.
            this.uiPanelManager1.LayoutStream = ((System.IO.Stream)(resources.GetObject("uiPanelManager1.LayoutStream")));
            this.uiPanelManager1.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            // String key for the manager's settings, used exactly as written.
            this.uiPanelManager1.SettingsKey = "UIVersion.3.100";
            this.uiPanelManager1.TabbedMdiSettings.ShowCloseButton = false;
            this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // Uses the same visualStyleManager1 as the progress bar.
            this.uiPanelManager1.VisualStyleManager = this.visualStyleManager1;
            // Both handlers are attached before any panel is added below, so they are already live
            // while the panel tree is being built.
            this.uiPanelManager1.GroupSelectedPanelChanging += new Janus.Windows.UI.Dock.GroupSelectedPanelChangingEventHandler(this.uiPanelManager1_GroupSelectedPanelChanging);
            this.uiPanelManager1.PanelActivated += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelManager1_PanelActivated);

            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelGroupRightDocked)).Id = new System.Guid("f8969939-078b-4f85-9127-7e643faf434b");
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelMyBattleplans)).Id = new System.Guid("3f4c72aa-dd0c-4192-aa04-72c2fc6265cd");
            // The right-docked group gets its own Id first. Each child then gets its Id right
            // before it is added. Four panels go in, in order: MyBattleplans, MyConditions,
            // Documents, ChangesLog.
            this.uiPanelGroupRightDocked.Panels.Add(this.uiPanelMyBattleplans);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelMyConditions)).Id = new System.Guid("235e38ec-eb7b-4228-ac64-2ed7185e796e");
            this.uiPanelGroupRightDocked.Panels.Add(this.uiPanelMyConditions);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelDocuments)).Id = new System.Guid("c2028c1f-2ecb-4678-9c06-409c4cd53503");
            this.uiPanelGroupRightDocked.Panels.Add(this.uiPanelDocuments);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelChangesLog)).Id = new System.Guid("32a68bdb-45c6-407c-b54e-21c2fef703f6");
            this.uiPanelGroupRightDocked.Panels.Add(this.uiPanelChangesLog);
            // The group joins the manager only after its four children. Every group in this method
            // is filled bottom-up like this.
            this.uiPanelManager1.Panels.Add(this.uiPanelGroupRightDocked);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelOutlookBar)).Id = new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17");
            // StaticGroup is set on exactly three groups: the outlook bar, uiDashboard and
            // uipAdministration.
            this.uiPanelOutlookBar.StaticGroup = true;
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiDashboard)).Id = new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83");
            this.uiDashboard.StaticGroup = true;
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipDashboardOptions)).Id = new System.Guid("82f47e71-209b-446f-9d2d-0eff8ca265ff");
            // uiDashboard is a nested group. It takes two panels, options and then user objects,
            // and afterwards is added as a single entry in the outlook bar.
            this.uiDashboard.Panels.Add(this.uipDashboardOptions);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipDashboardUserObjects)).Id = new System.Guid("f328722f-26f6-4bfc-b9db-3fc00cbfd7bb");
            this.uiDashboard.Panels.Add(this.uipDashboardUserObjects);
            // The outlook bar's entries, in order: uiDashboard, uipHelpAndSupport,
            // uipAdministration.
            this.uiPanelOutlookBar.Panels.Add(this.uiDashboard);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipHelpAndSupport)).Id = new System.Guid("c52e0f90-b415-4127-8a27-0aaec76b3168");
            this.uiPanelOutlookBar.Panels.Add(this.uipHelpAndSupport);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipAdministration)).Id = new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892");
            this.uipAdministration.StaticGroup = true;
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipAdminOptions)).Id = new System.Guid("d8afcffb-c629-4f1c-9b1b-55e787ec343f");
            // uipAdministration mirrors uiDashboard: admin options and the admin company list go
            // in first, then the group joins the outlook bar.
            this.uipAdministration.Panels.Add(this.uipAdminOptions);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelAdminCompanyList)).Id = new System.Guid("c4510307-2946-4c79-bc76-41c70f04b7fa");
            this.uipAdministration.Panels.Add(this.uiPanelAdminCompanyList);
            this.uiPanelOutlookBar.Panels.Add(this.uipAdministration);
            // The outlook bar is added to the manager after all three of its entries.
            this.uiPanelManager1.Panels.Add(this.uiPanelOutlookBar);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelEntryPanel2)).Id = new System.Guid("d540657a-0101-40b3-bdc4-9b781c35eda3");
            // uiPanelEntryPanel2 goes straight into the manager as a single panel, outside every
            // group.
            this.uiPanelManager1.Panels.Add(this.uiPanelEntryPanel2);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelGroupMain)).Id = new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e");
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelDashboardStatistics)).Id = new System.Guid("c1c5ffde-84c3-411b-b51b-8fcd8a93b455");
            // uiPanelGroupMain takes thirteen panels in this order: dashboard statistics,
            // statistic comparison and dashboard reports, then three help panels, then seven admin
            // panels.
            this.uiPanelGroupMain.Panels.Add(this.uipanelDashboardStatistics);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelStatisticComparison)).Id = new System.Guid("839d1a7e-ba25-43e2-8d66-827125dab87c");
            this.uiPanelGroupMain.Panels.Add(this.uiPanelStatisticComparison);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelDashboardReports)).Id = new System.Guid("24a2cc9e-94da-4c9a-8ede-669b2c2d042f");
            this.uiPanelGroupMain.Panels.Add(this.uipanelDashboardReports);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uiPanelHelpAndSupport)).Id = new System.Guid("9f1ae140-a7e1-47f6-ae6f-7ad6b2bb3d99");
            this.uiPanelGroupMain.Panels.Add(this.uiPanelHelpAndSupport);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelHelpSearchView)).Id = new System.Guid("54f525ea-0ec3-49b5-9702-5845d9c82f5b");
            this.uiPanelGroupMain.Panels.Add(this.uipanelHelpSearchView);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelHelpGlossary)).Id = new System.Guid("a7f8d5f7-9563-4262-8594-23e0868bf2ae");
            this.uiPanelGroupMain.Panels.Add(this.uipanelHelpGlossary);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminUsers)).Id = new System.Guid("4220906b-fffe-41b5-8bff-26931182df48");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminUsers);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminCompanies)).Id = new System.Guid("fc52d6c4-29b2-4d5e-8499-60ce1ff7bfa8");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminCompanies);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminEmployees)).Id = new System.Guid("070308a1-54d5-4053-a34f-f2c952a46c78");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminEmployees);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminPosts)).Id = new System.Guid("972798e9-c64a-45a1-a2a6-260fe78fbc39");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminPosts);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminStatistics)).Id = new System.Guid("826d958a-8ea0-48a8-82cf-d032225e765d");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminStatistics);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminStatisticGroups)).Id = new System.Guid("f75bccca-7a47-46b6-a66f-af516fcf8f83");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminStatisticGroups);
            ((Janus.Windows.UI.Dock.UIPanelBase)(this.uipanelAdminLogs)).Id = new System.Guid("a01aa855-44d2-498d-a81b-8131d2c8c7ff");
            this.uiPanelGroupMain.Panels.Add(this.uipanelAdminLogs);
            // Added last, so the manager's top-level order is: right group, outlook bar,
            // uiPanelEntryPanel2, main group.
            this.uiPanelManager1.Panels.Add(this.uiPanelGroupMain);

            // Starts the placement pass. Each AddDockPanelInfo call names a panel by the same Guid
            // literal assigned to its Id above. If an Id is changed in one place but not the
            // other, that call no longer points at the panel.
            uiPanelManager1.BeginPanelInfo();
            // Root entry for the right-docked group: tab group style, docked right, size 326 by
            // 647.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Right, false, new System.Drawing.Size(326, 647), true);

            // The four children follow in the order they were added. Each names the right group's
            // Guid as its parent and passes -1 in the same argument position.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3f4c72aa-dd0c-4192-aa04-72c2fc6265cd"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("235e38ec-eb7b-4228-ac64-2ed7185e796e"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("c2028c1f-2ecb-4678-9c06-409c4cd53503"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("32a68bdb-45c6-407c-b54e-21c2fef703f6"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, true);

            // Root entry for the outlook bar: OutlookNavigator group style, docked left, size 234
            // by 643.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator, Janus.Windows.UI.Dock.PanelDockStyle.Left, true, new System.Drawing.Size(234, 643), true);

            // Places uiDashboard inside the outlook bar with group style None, one level below the
            // outlook bar's root entry.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), Janus.Windows.UI.Dock.PanelGroupStyle.None, true, -1, true);

            // Places uipDashboardOptions inside uiDashboard, a second level of nesting. It passes
            // 191 where the right group's children pass -1.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("82f47e71-209b-446f-9d2d-0eff8ca265ff"), new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83"), 191, true);
        }
    }
}

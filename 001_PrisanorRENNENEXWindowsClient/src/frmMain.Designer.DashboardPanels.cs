/*
 * Lays out the main window's docking panels and the dashboard's parts. It first registers every
 * panel's docked and floating placement with uiPanelManager1 by GUID, with each child naming its
 * group's GUID, and closes that run with EndPanelInfo before any panel property is set. It then
 * configures the right-hand tabbed group and its battle plans, conditions, documents and changes
 * log tabs, each holding one dashboard view that gets its hosting panel through Panel. It also
 * sets up the left navigator with the dashboard options, company combo and list grids, and the
 * hidden statistic comparison panel. Events go to handlers of the main form, and the views' data
 * is set later by the dashboard code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.WindowsClient.Properties;

namespace Prisanor.RENNENEX.WindowsClient
{
    public partial class frmMain
    {
        /// <summary>
        /// Registers dock and floating layouts by panel GUID before each panel's own settings.
        /// </summary>
        private void InitializePanelLayoutAndDashboardPanels()
        {
            // Each dock entry gives a panel's GUID plus either its group's GUID and a number or,
            // for a top-level panel, a dock side and size; group entries add a group style.
            // 'f328722f' docks into '046fe4fd' with 293. That group has no dock entry of its own
            // and is defined only in the floating list, as a tiled group inside '3cd91f4d'.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f328722f-26f6-4bfc-b9db-3fc00cbfd7bb"), new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83"), 293, true);
            // 'c52e0f90' joins '3cd91f4d' directly with -1 where the entry above has a number; its
            // floating entry further down names the same group with the same -1.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("c52e0f90-b415-4127-8a27-0aaec76b3168"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), -1, true);
            // '5ffb3086' is registered here as a horizontally tiled group inside '3cd91f4d', and
            // the next two entries dock into it with 177 and 307. A child finds its group only by
            // an exact GUID match, so changing a group GUID means editing every entry that names
            // it, in both lists.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), PanelGroupStyle.HorizontalTiles, true, -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d8afcffb-c629-4f1c-9b1b-55e787ec343f"), new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892"), 177, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("c4510307-2946-4c79-bc76-41c70f04b7fa"), new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892"), 307, true);
            // These are the top-level dock entries: one panel on the left at 319 by 643, then the
            // tabbed group 'bb01754e' on the right at 709 by 643. That group is the only top-level
            // dock entry here that also states a group style.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d540657a-0101-40b3-bdc4-9b781c35eda3"), PanelDockStyle.Left, new System.Drawing.Size(319, 643), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), PanelGroupStyle.Tab, PanelDockStyle.Right, false, new System.Drawing.Size(709, 643), true);
            // This entry and the next twelve name 'bb01754e' as their group with -1, so they are
            // its tabs. Every one of them also has its own floating entry further down, most of
            // them at 800 by 600.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("c1c5ffde-84c3-411b-b51b-8fcd8a93b455"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("839d1a7e-ba25-43e2-8d66-827125dab87c"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("24a2cc9e-94da-4c9a-8ede-669b2c2d042f"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("9f1ae140-a7e1-47f6-ae6f-7ad6b2bb3d99"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("54f525ea-0ec3-49b5-9702-5845d9c82f5b"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("a7f8d5f7-9563-4262-8594-23e0868bf2ae"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("4220906b-fffe-41b5-8bff-26931182df48"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("fc52d6c4-29b2-4d5e-8499-60ce1ff7bfa8"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("070308a1-54d5-4053-a34f-f2c952a46c78"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("972798e9-c64a-45a1-a2a6-260fe78fbc39"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("826d958a-8ea0-48a8-82cf-d032225e765d"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f75bccca-7a47-46b6-a66f-af516fcf8f83"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("a01aa855-44d2-498d-a81b-8131d2c8c7ff"), new System.Guid("bb01754e-3e5c-426a-b12e-129a6e93a68e"), -1, true);
            // Four top-level entries with dock style None. 'b9b579bc', the last of them, carries
            // 338 by 643 and also has a floating entry at 969, 504 with 365 by 625, so a panel may
            // hold one record in each list.
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("da2091d6-08da-4b2c-9ae8-def0c558e6c2"), PanelDockStyle.None, new System.Drawing.Size(200, 587), false);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5011f42a-0491-4b77-859e-dd26cf2fe0ca"), PanelDockStyle.None, new System.Drawing.Size(200, 587), false);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("772519d4-ca24-4171-a1bb-42816a38e455"), PanelDockStyle.None, new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b9b579bc-bf2d-474a-b039-3bd07b9f57e5"), PanelDockStyle.None, new System.Drawing.Size(338, 643), true);
            // Floating entries mirror the dock overloads: a top-level panel gives a location and
            // size, a group adds a group style, and a child gives its group's GUID and a number.
            // The last argument is false on every floating entry, while most dock entries pass
            // true.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("55a8ccbb-915f-49a0-8756-cb43c87a4291"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e90aae53-ffc5-4729-96a2-2ed28a6d25ca"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            // 'a2eedde6' and '82e42d25' are tabbed floating groups, but no entry in either list
            // names them as a group.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a2eedde6-8d12-4649-8fca-e29def216591"), PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("82e42d25-c772-4731-9cf9-7392c442615a"), PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b9b579bc-bf2d-474a-b039-3bd07b9f57e5"), new System.Drawing.Point(969, 504), new System.Drawing.Size(365, 625), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b1fa6cad-b58a-4050-b0ff-3a1e1eb65790"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(200, 600), false);
            // '05bcada0' is a floating group with the Outlook bar style at 200 by 600, and it
            // likewise has no children listed.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("05bcada0-e993-45e0-a453-50d33f6edc86"), PanelGroupStyle.OutlookBar, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(200, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5f60bed2-237e-4bc1-a8c7-2d2e54b412c8"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            // '3cd91f4d' is a floating group in Outlook navigator style at 401, 670 with 200 by
            // 600; uiPanelOutlookBar gets the same style, floating location and floating size
            // below. The six entries after it join it with 28, and later entries nest the tile
            // groups '046fe4fd' and '5ffb3086' and the panel 'c52e0f90' in it.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), PanelGroupStyle.OutlookNavigator, true, new System.Drawing.Point(401, 670), new System.Drawing.Size(200, 600), false);
            // The six panels joined to '3cd91f4d' with 28 have no dock entries and appear only in
            // this list.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ac97906b-d900-4b85-a95f-87274fd0c1ee"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), 28, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("19c415be-882a-4432-9254-f9af4861adeb"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), 28, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("38f1326b-ea0b-418e-9c63-dfcc553dcd38"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), 28, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("06ce27c4-5f9b-43e7-a90d-99f8a602e391"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), 28, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("89c65d33-4856-41d0-82c9-264306236db1"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), 28, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("9bd7dc0f-2774-4a9a-81bd-b14e744f0248"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), 28, false);
            // In this list the tiled groups give their children 283, where the dock list gave
            // 'f328722f' 293 and gave 'd8afcffb' and 'c4510307' 177 and 307. '82f47e71' sits in
            // '046fe4fd' only here, as it has no dock entry.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), PanelGroupStyle.HorizontalTiles, true, -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("82f47e71-209b-446f-9d2d-0eff8ca265ff"), new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83"), 283, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f328722f-26f6-4bfc-b9db-3fc00cbfd7bb"), new System.Guid("046fe4fd-9557-43a3-9d19-c82867efea83"), 283, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c52e0f90-b415-4127-8a27-0aaec76b3168"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892"), new System.Guid("3cd91f4d-2cac-4be4-a03d-ad790347cf17"), PanelGroupStyle.HorizontalTiles, true, -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d8afcffb-c629-4f1c-9b1b-55e787ec343f"), new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892"), 283, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c4510307-2946-4c79-bc76-41c70f04b7fa"), new System.Guid("5ffb3086-2a8f-40ea-b8b1-2d6bdf45c892"), 283, false);
            // From here to '5acb9d06' come top-level floating panels and three horizontally tiled
            // groups, none of which is named as a group by any entry. A few carry fixed places,
            // such as '856ec7bc' at 907, 192 with 300 by 525.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("99c7b825-6f40-4c44-b6ed-bbb0b522a728"), PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("756a2d69-20a8-4bcb-b63b-87ba7c955406"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("dd623134-80f2-4c49-b7bc-c1039bb09dda"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("afb8f056-e72a-4b22-8de3-2be5887c2e3b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e8a44a4d-9ab2-4de4-b314-7c4c870aff38"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("95ab8cad-427c-4bda-8f92-440529f7559b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("99735c5a-c8ba-4594-a82e-57f910e48408"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("11a8e132-9ea1-4350-b811-b18cb51dd58f"), PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f61a07b3-59d3-4467-8b6f-e209790ca2ac"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("8fedd446-45af-4d3e-93c7-89b279141544"), PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d9005962-5e2d-43c4-8a72-0be28bfa12aa"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("856ec7bc-bbf3-4a7f-bb7b-52c235f0101a"), new System.Drawing.Point(907, 192), new System.Drawing.Size(300, 525), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3c05db38-61c2-40b3-8674-652a57a59db1"), new System.Drawing.Point(772, 631), new System.Drawing.Size(300, 197), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c0c021d6-c1e7-401e-bbe0-8ded916a359f"), new System.Drawing.Point(281, 155), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("73d95581-e4e8-43f8-a373-fe3250984c80"), new System.Drawing.Point(435, 561), new System.Drawing.Size(600, 650), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("73b58326-533c-40b6-a3dd-c95bfaac1617"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("cf7756d5-d122-4105-88b4-aa76f00aa529"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("751e6ab8-9c7b-436a-8fdf-ac35b851e650"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            // '5acb9d06' is a tabbed floating group at 445, 569 with 600 by 600, and the nineteen
            // entries after it are its tabs, all with -1.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), PanelGroupStyle.Tab, false, new System.Drawing.Point(445, 569), new System.Drawing.Size(600, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3a391b76-c838-44d9-a284-fb16eb409b98"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("542e3b8b-4c09-4c68-9da1-f989f30b471f"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5ba9ffb5-1fa7-4ab1-b926-b70577dec84e"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("398f75e5-e560-4552-a07b-206b0f93597c"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("af0d8471-c7d7-4ebd-bbdb-bc4a1a4ec21c"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d0ff4cf3-a6b8-41e5-af34-eee1d671a89f"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a9a76f48-80c1-46b4-ad93-ba4547254da9"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("81a9fc71-ddfb-4577-b8ae-4ccefa65a26e"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("51fe7d44-276b-418c-9cc3-1aba8686e599"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("170c70d3-12c7-4a11-9b3c-631cf8f4782e"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("15a34945-3995-4b32-b1d4-9d870467d89a"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("7996f4ea-7630-490e-b883-a75ce74c4d4e"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("033c5312-2d65-4990-b234-f2c187b07a42"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("31be841c-d12a-415b-bd30-1f0d64ed8481"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("db53708c-8abc-4d29-974e-6826df1dc620"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("031ab9d9-f520-44b1-a6e3-14ec4d65ab9b"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c28ca02f-f14c-47c3-aea9-c8ce6de6edc7"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2faa80b2-07c3-4ab8-aa33-e5c0dee84ff2"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("457f54d7-4052-4e2d-8262-6d0c229f3616"), new System.Guid("5acb9d06-fd61-4506-8b9d-357a6f348470"), -1, false);
            // 'f8969939' is a tabbed floating group at 758, 658 with 400 by 600, the same floating
            // location, floating size and group style given to uiPanelGroupRightDocked below.
            // Three tabs follow.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), PanelGroupStyle.Tab, false, new System.Drawing.Point(758, 658), new System.Drawing.Size(400, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3f4c72aa-dd0c-4192-aa04-72c2fc6265cd"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("235e38ec-eb7b-4228-ac64-2ed7185e796e"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c2028c1f-2ecb-4678-9c06-409c4cd53503"), new System.Guid("f8969939-078b-4f85-9127-7e643faf434b"), -1, false);
            // The right-hand group's thirteen tabs from the dock list reappear from here as single
            // floating panels, mixed with a few panels that have no dock entry. 800 by 600 is also
            // the FloatingSize of uiPanelStatisticComparison.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c1c5ffde-84c3-411b-b51b-8fcd8a93b455"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("91603679-02ab-4514-8c14-672ae2334dc5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("839d1a7e-ba25-43e2-8d66-827125dab87c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("86cc1687-37ed-41a3-9136-b955346acccb"), new System.Drawing.Point(-48, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d5a5e0fd-4550-4645-b190-f352f0c2088f"), new System.Drawing.Point(520, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2d4b6c7f-b9a5-49c1-9a14-affac1c04ea3"), new System.Drawing.Point(491, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("4220906b-fffe-41b5-8bff-26931182df48"), new System.Drawing.Point(505, 132), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("fc52d6c4-29b2-4d5e-8499-60ce1ff7bfa8"), new System.Drawing.Point(500, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("070308a1-54d5-4053-a34f-f2c952a46c78"), new System.Drawing.Point(331, 163), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("972798e9-c64a-45a1-a2a6-260fe78fbc39"), new System.Drawing.Point(503, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("826d958a-8ea0-48a8-82cf-d032225e765d"), new System.Drawing.Point(504, 201), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f75bccca-7a47-46b6-a66f-af516fcf8f83"), new System.Drawing.Point(322, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("fbf5559e-0908-47cb-a4c8-6844c9ba050f"), new System.Drawing.Point(396, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a01aa855-44d2-498d-a81b-8131d2c8c7ff"), new System.Drawing.Point(452, 129), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("32a68bdb-45c6-407c-b54e-21c2fef703f6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("9f1ae140-a7e1-47f6-ae6f-7ad6b2bb3d99"), new System.Drawing.Point(277, 435), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("24a2cc9e-94da-4c9a-8ede-669b2c2d042f"), new System.Drawing.Point(591, 566), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("01789e03-a7dd-4abd-91c1-c60603589281"), new System.Drawing.Point(294, 210), new System.Drawing.Size(250, 150), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a7f8d5f7-9563-4262-8594-23e0868bf2ae"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(800, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("54f525ea-0ec3-49b5-9702-5845d9c82f5b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            // Two more tabbed groups close the list; like the earlier groups without children, no
            // entry names them as a group.
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ee36cee5-85ce-4294-a705-6ff6b52cfba6"), PanelGroupStyle.Tab, true, new System.Drawing.Point(0, 200), new System.Drawing.Size(400, 600), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b63f8229-f171-4d57-b551-c820718b1228"), PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(400, 600), false);
            // EndPanelInfo closes the run of Add calls. Every property setting below comes after
            // it, as the method's summary requires, so new dock or floating entries belong above
            // this line.
            this.uiPanelManager1.EndPanelInfo();
            // The right-hand tabbed group starts closed and auto-hidden, accepts dropped panels,
            // shows its tabs along the bottom and has the Conditions tab selected. Its 326 by 647
            // size is what the tabs below fill. Each tab sits at 4, 19 with 322 by 628, so 4 + 322
            // = 326 across and 19 + 628 = 647 down. Changes Log is the exception: it starts at 4,
            // 0 with the full 647.
            this.uiPanelGroupRightDocked.AllowDrop = true;
            this.uiPanelGroupRightDocked.AutoHide = true;
            this.uiPanelGroupRightDocked.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uiPanelGroupRightDocked.Closed = true;
            this.uiPanelGroupRightDocked.FloatingLocation = new System.Drawing.Point(758, 658);
            this.uiPanelGroupRightDocked.FloatingSize = new System.Drawing.Size(400, 600);
            this.uiPanelGroupRightDocked.GroupStyle = PanelGroupStyle.Tab;
            this.uiPanelGroupRightDocked.Location = new System.Drawing.Point(601, 145);
            this.uiPanelGroupRightDocked.Name = "uiPanelGroupRightDocked";
            this.uiPanelGroupRightDocked.SelectedPanel = this.uiPanelMyConditions;
            this.uiPanelGroupRightDocked.Size = new System.Drawing.Size(326, 647);
            this.uiPanelGroupRightDocked.TabAlignment = Janus.Windows.UI.Dock.TabAlignment.Bottom;
            this.uiPanelGroupRightDocked.TabIndex = 26;
            // Dock changes of the group go to uiPanelGroupRightDocked_DockChanged; Documents has
            // its own handler for the same event.
            this.uiPanelGroupRightDocked.DockChanged += new System.EventHandler(this.uiPanelGroupRightDocked_DockChanged);

            // My battle plans panel

            this.uiPanelMyBattleplans.AutoHide = true;
            // The tab shows no close button, so with AutoHide set it can be hidden but not closed
            // from its caption.
            this.uiPanelMyBattleplans.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uiPanelMyBattleplans.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelMyBattleplans.InnerAreaStyle = PanelInnerAreaStyle.UseTextBoxColor;
            this.uiPanelMyBattleplans.InnerContainer = this.uiPanelMyBattleplansContainer;
            this.uiPanelMyBattleplans.Location = new System.Drawing.Point(4, 19);
            this.uiPanelMyBattleplans.Name = "uiPanelMyBattleplans";
            this.uiPanelMyBattleplans.Size = new System.Drawing.Size(322, 628);
            this.uiPanelMyBattleplans.TabIndex = 4;
            // The battle plans and conditions tabs carry tags; Documents and Changes Log set none.
            this.uiPanelMyBattleplans.Tag = "tagMyBattlePlans";
            this.uiPanelMyBattleplans.Text = "Battleplans";

            // The view is the container's only child and docks Fill. The container sits at 5, 23
            // with 316 by 604 inside the 322 by 628 tab, so 5 + 316 = 321 and 23 + 604 = 627; the
            // other tabs repeat this layout.
            this.uiPanelMyBattleplansContainer.Controls.Add(battlePlanViewDashboard);
            this.uiPanelMyBattleplansContainer.Location = new System.Drawing.Point(5, 23);
            this.uiPanelMyBattleplansContainer.Name = "uiPanelMyBattleplansContainer";
            this.uiPanelMyBattleplansContainer.Size = new System.Drawing.Size(316, 604);
            this.uiPanelMyBattleplansContainer.TabIndex = 0;
            // Of the four tab containers, only this one reports visibility changes, to
            // uiPanelMyBattleplansContainer_VisibleChanged in the main form.
            this.uiPanelMyBattleplansContainer.VisibleChanged += new System.EventHandler(this.uiPanelMyBattleplansContainer_VisibleChanged);
            // 
            // battlePlanViewDashboard
            // 
            this.battlePlanViewDashboard.BackColor = System.Drawing.Color.Transparent;
            // Company, Employee and Post start null. ShowDashboardListSelection later sets the
            // dashboard company, the selected or derived employee and the single post, so the view
            // has no dashboard data until a row is picked.
            this.battlePlanViewDashboard.Company = null;
            this.battlePlanViewDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.battlePlanViewDashboard.DontRefresh = false;
            this.battlePlanViewDashboard.Employee = null;
            this.battlePlanViewDashboard.IsActive = false;
            this.battlePlanViewDashboard.Location = new System.Drawing.Point(0, 0);
            this.battlePlanViewDashboard.Name = "battlePlanViewDashboard";
            this.battlePlanViewDashboard.Office2007ColorScheme = null;
            this.battlePlanViewDashboard.Office2007CustomColor = System.Drawing.Color.Empty;
            // Panel hands the view its hosting tab through ViewControl.Panel; each dashboard view
            // here gets the panel whose container it sits in.
            this.battlePlanViewDashboard.Panel = this.uiPanelMyBattleplans;
            this.battlePlanViewDashboard.Post = null;
            this.battlePlanViewDashboard.Size = new System.Drawing.Size(316, 604);
            this.battlePlanViewDashboard.TabIndex = 0;
            this.battlePlanViewDashboard.User = null;
            this.battlePlanViewDashboard.ViewDataHandler = null;
            this.battlePlanViewDashboard.ViewDataType = ViewDataHandlers.MBSDataType.None;
            this.battlePlanViewDashboard.ViewName = null;
            this.battlePlanViewDashboard.ViewType = ViewDataHandlers.ViewDataHandlerType.BattlePlans;

            // My Conditions panel

            this.uiPanelMyConditions.AutoHide = true;
            // Set up like the battle plans tab, at 4, 19 with 322 by 628; this is the tab the
            // right-hand group starts on.
            this.uiPanelMyConditions.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uiPanelMyConditions.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelMyConditions.InnerAreaStyle = PanelInnerAreaStyle.UseTextBoxColor;
            this.uiPanelMyConditions.InnerContainer = this.uiPanel0Container;
            this.uiPanelMyConditions.Location = new System.Drawing.Point(4, 19);
            this.uiPanelMyConditions.Name = "uiPanelMyConditions";
            this.uiPanelMyConditions.Size = new System.Drawing.Size(322, 628);
            this.uiPanelMyConditions.TabIndex = 5;
            this.uiPanelMyConditions.Tag = "tagMyConditions";
            this.uiPanelMyConditions.Text = "Conditions";

            this.uiPanel0Container.Controls.Add(this.conditionsviewDashboard);
            this.uiPanel0Container.Location = new System.Drawing.Point(5, 23);
            this.uiPanel0Container.Name = "uiPanel0Container";
            this.uiPanel0Container.Size = new System.Drawing.Size(316, 604);
            this.uiPanel0Container.TabIndex = 0;
            // 
            // conditionsviewDashboard
            // 
            this.conditionsviewDashboard.BackColor = System.Drawing.Color.Transparent;
            // Company, Posts and Statistics start null, and ShowDashboardListSelection sets all
            // three. Posts gets the selected post, the employee's posts or the statistic's
            // assigned post, so it is never null after that call.
            this.conditionsviewDashboard.Company = null;
            this.conditionsviewDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionsviewDashboard.DontRefresh = false;
            this.conditionsviewDashboard.IsActive = false;
            this.conditionsviewDashboard.Location = new System.Drawing.Point(0, 0);
            this.conditionsviewDashboard.Name = "conditionsviewDashboard";
            this.conditionsviewDashboard.Office2007ColorScheme = null;
            this.conditionsviewDashboard.Office2007CustomColor = System.Drawing.Color.Empty;
            this.conditionsviewDashboard.Panel = this.uiPanelMyConditions;
            this.conditionsviewDashboard.Posts = null;
            this.conditionsviewDashboard.Size = new System.Drawing.Size(316, 604);
            this.conditionsviewDashboard.Statistics = null;
            this.conditionsviewDashboard.TabIndex = 0;
            this.conditionsviewDashboard.User = null;
            this.conditionsviewDashboard.ViewDataHandler = null;
            this.conditionsviewDashboard.ViewDataType = ViewDataHandlers.MBSDataType.None;
            this.conditionsviewDashboard.ViewName = null;
            this.conditionsviewDashboard.ViewType = ViewDataHandlers.ViewDataHandlerType.Conditions;

            // Documents panel

            this.uiPanelDocuments.AutoHide = true;
            // Unlike the two tabs above, Documents keeps the default caption style and reports
            // dock changes to uiPanelDocuments_DockChanged. It also starts auto-hidden with no
            // close button.
            this.uiPanelDocuments.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelDocuments.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseTextBoxColor;
            this.uiPanelDocuments.InnerContainer = this.uiPanelPostDocumentsContainer;
            this.uiPanelDocuments.Location = new System.Drawing.Point(4, 19);
            this.uiPanelDocuments.Name = "uiPanelDocuments";
            this.uiPanelDocuments.Size = new System.Drawing.Size(322, 628);
            this.uiPanelDocuments.TabIndex = 6;
            this.uiPanelDocuments.Text = "Documents";
            this.uiPanelDocuments.DockChanged += new System.EventHandler(this.uiPanelDocuments_DockChanged);

            this.uiPanelPostDocumentsContainer.Controls.Add(this.documentsViewDashboard);
            this.uiPanelPostDocumentsContainer.Location = new System.Drawing.Point(5, 23);
            this.uiPanelPostDocumentsContainer.Name = "uiPanelPostDocumentsContainer";
            this.uiPanelPostDocumentsContainer.Size = new System.Drawing.Size(316, 604);
            this.uiPanelPostDocumentsContainer.TabIndex = 0;
            // 
            // documentsViewDashboard
            // 
            this.documentsViewDashboard.BackColor = System.Drawing.Color.Transparent;
            // Post is the only data property set here. The dashboard gives it the single resulting
            // post, or null when a selection yields none or several.
            this.documentsViewDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentsViewDashboard.DontRefresh = false;
            this.documentsViewDashboard.IsActive = false;
            this.documentsViewDashboard.Location = new System.Drawing.Point(0, 0);
            this.documentsViewDashboard.Name = "documentsViewDashboard";
            this.documentsViewDashboard.Office2007ColorScheme = "Custom";
            this.documentsViewDashboard.Office2007CustomColor = System.Drawing.Color.Empty;
            this.documentsViewDashboard.Panel = this.uiPanelDocuments;
            this.documentsViewDashboard.Post = null;
            this.documentsViewDashboard.Size = new System.Drawing.Size(316, 604);
            this.documentsViewDashboard.TabIndex = 0;
            this.documentsViewDashboard.User = null;
            this.documentsViewDashboard.ViewType = ViewDataHandlers.ViewDataHandlerType.Statistics;
            this.documentsViewDashboard.ViewDataHandler = null;
            this.documentsViewDashboard.ViewDataType = ViewDataHandlers.MBSDataType.None;
            this.documentsViewDashboard.ViewName = null;

            // Changes Log panel

            this.uiPanelChangesLog.AutoHide = true;
            // Changes Log starts at 4, 0 and spans the group's full 647 height instead of starting
            // 19 down. Its container at 5, 23 is 623 high, so 23 + 623 = 646 still fits.
            this.uiPanelChangesLog.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelChangesLog.InnerAreaStyle = PanelInnerAreaStyle.UseTextBoxColor;
            this.uiPanelChangesLog.InnerContainer = this.uiPanelChangesLogContainer;
            this.uiPanelChangesLog.Location = new System.Drawing.Point(4, 0);
            this.uiPanelChangesLog.Name = "uiPanelChangesLog";
            this.uiPanelChangesLog.Size = new System.Drawing.Size(322, 647);
            this.uiPanelChangesLog.TabIndex = 4;
            this.uiPanelChangesLog.Text = "Changes Log";


            this.uiPanelChangesLogContainer.Controls.Add(this.changesLogViewDashboard);
            this.uiPanelChangesLogContainer.Location = new System.Drawing.Point(5, 23);
            this.uiPanelChangesLogContainer.Name = "uiPanelChangesLogContainer";
            this.uiPanelChangesLogContainer.Size = new System.Drawing.Size(316, 623);
            this.uiPanelChangesLogContainer.TabIndex = 0;
            // 
            // changesLogViewDashboard
            // 
            this.changesLogViewDashboard.BackColor = System.Drawing.Color.Transparent;
            // The designer sets no Post on this view; ShowDashboardListSelection assigns it the
            // same post it gives the documents and reports views.
            this.changesLogViewDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changesLogViewDashboard.DontRefresh = false;
            this.changesLogViewDashboard.IsActive = false;
            this.changesLogViewDashboard.Location = new System.Drawing.Point(0, 0);
            this.changesLogViewDashboard.Name = "changesLogViewDashboard";
            this.changesLogViewDashboard.Office2007ColorScheme = null;
            this.changesLogViewDashboard.Office2007CustomColor = System.Drawing.Color.Empty;
            this.changesLogViewDashboard.Panel = this.uiPanelChangesLog;
            this.changesLogViewDashboard.Size = new System.Drawing.Size(316, 623);
            this.changesLogViewDashboard.TabIndex = 0;
            this.changesLogViewDashboard.User = null;
            this.changesLogViewDashboard.ViewDataHandler = null;
            this.changesLogViewDashboard.ViewDataType = ViewDataHandlers.MBSDataType.None;
            this.changesLogViewDashboard.ViewName = null;
            this.changesLogViewDashboard.ViewType = ViewDataHandlers.ViewDataHandlerType.ChangesLog;

            // The left navigator group shows its pages in Outlook navigator style, uses the
            // expanded page as its tab display and opens on the Dashboard page. Its floating
            // location and size repeat the '3cd91f4d' floating entry. Page switches go to
            // uiPanelOutlookBar_SelectedPanelChanged and resizes go to uiPanelOutlookBar_Resize.
            this.uiPanelOutlookBar.BorderPanelColor = System.Drawing.Color.Transparent;
            this.uiPanelOutlookBar.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uiPanelOutlookBar.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelOutlookBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uiPanelOutlookBar.FloatingLocation = new System.Drawing.Point(401, 670);
            this.uiPanelOutlookBar.FloatingSize = new System.Drawing.Size(200, 600);
            this.uiPanelOutlookBar.GroupStyle = PanelGroupStyle.OutlookNavigator;
            this.uiPanelOutlookBar.Location = new System.Drawing.Point(3, 145);
            this.uiPanelOutlookBar.Name = "uiPanelOutlookBar";
            this.uiPanelOutlookBar.SelectedPanel = this.uiDashboard;
            this.uiPanelOutlookBar.Size = new System.Drawing.Size(234, 643);
            this.uiPanelOutlookBar.TabDisplay = TabDisplayMode.ExpandedPage;
            this.uiPanelOutlookBar.TabIndex = 4;
            this.uiPanelOutlookBar.Tag = "";
            this.uiPanelOutlookBar.TextAlignment = PanelTextAlignment.Near;
            this.uiPanelOutlookBar.SelectedPanelChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelOutlookBar_SelectedPanelChanged);
            this.uiPanelOutlookBar.Resize += new System.EventHandler(this.uiPanelOutlookBar_Resize);

            // The Dashboard page is 230 by 507, and the two 230-wide panels set next stack inside
            // that height. Options at 0, 23 runs to 23 + 190 = 213, and the lists panel at 0, 217
            // runs to 217 + 290 = 507.
            this.uiDashboard.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uiDashboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uiDashboard.Location = new System.Drawing.Point(0, 0);
            this.uiDashboard.Name = "uiDashboard";
            this.uiDashboard.Size = new System.Drawing.Size(230, 507);
            this.uiDashboard.TabIndex = 4;
            this.uiDashboard.Tag = "tagMyPosts";
            this.uiDashboard.Text = "Dashboard";

            // The options panel hides its caption, so only the lists panel below shows one,
            // 'Posts'.
            this.uipDashboardOptions.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uipDashboardOptions.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uipDashboardOptions.InnerContainer = this.uipDashboardOptionsContainer;
            this.uipDashboardOptions.Location = new System.Drawing.Point(0, 23);
            this.uipDashboardOptions.Name = "uipDashboardOptions";
            this.uipDashboardOptions.Size = new System.Drawing.Size(230, 190);
            this.uipDashboardOptions.TabIndex = 4;
            this.uipDashboardOptions.Text = "Options";

            // The container leaves a one-pixel margin: 1 + 228 + 1 = 230 wide and 1 + 188 + 1 =
            // 190 high, and panelMyPosts fills it.
            this.uipDashboardOptionsContainer.Controls.Add(this.panelMyPosts);
            this.uipDashboardOptionsContainer.Location = new System.Drawing.Point(1, 1);
            this.uipDashboardOptionsContainer.Name = "uipDashboardOptionsContainer";
            this.uipDashboardOptionsContainer.Size = new System.Drawing.Size(228, 188);
            this.uipDashboardOptionsContainer.TabIndex = 0;

            // 
            // panelMyPosts
            // 
            this.panelMyPosts.BackColor = System.Drawing.SystemColors.Window;
            // panelMyPosts holds the company combo at 4, 4 and seven radios stacked from y = 26 in
            // steps of 23; each is 23 high, so they touch: 26, 49, 72, 95, 118, 141, 164. Top to
            // bottom they read My Posts, My Junior's Posts, All Posts, All Groups, All Employees,
            // All Statistics and comparisons, with TabIndex 1 to 7 in the same order. The first
            // six follow the order of ShowCheckedDashboardList's radio and grid arrays.
            this.panelMyPosts.Controls.Add(this.uiradioDashboardStatisticComparison);
            this.panelMyPosts.Controls.Add(this.uiradioDashboardAllStatistics);
            this.panelMyPosts.Controls.Add(this.uiradioDashboardAllEmployees);
            this.panelMyPosts.Controls.Add(this.uiradioDashboardAllPosts);
            this.panelMyPosts.Controls.Add(this.uiradioDashboardAllGroups);
            this.panelMyPosts.Controls.Add(this.uiradioDashboardMyJuniors);
            this.panelMyPosts.Controls.Add(this.uiradioDashboardMyPosts);
            this.panelMyPosts.Controls.Add(this.uicomboDashboardCompanies);
            this.panelMyPosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMyPosts.Location = new System.Drawing.Point(0, 0);
            this.panelMyPosts.Name = "panelMyPosts";
            this.panelMyPosts.Size = new System.Drawing.Size(228, 188);
            this.panelMyPosts.TabIndex = 0;

            // The comparison radio uses the same CheckedChanged handler as the others, but it is
            // not in ShowCheckedDashboardList's array, so checking it never leads that method to a
            // grid.
            this.uiradioDashboardStatisticComparison.Location = new System.Drawing.Point(12, 164);
            this.uiradioDashboardStatisticComparison.Name = "uiradioDashboardStatisticComparison";
            this.uiradioDashboardStatisticComparison.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardStatisticComparison.Size = new System.Drawing.Size(166, 23);
            this.uiradioDashboardStatisticComparison.TabIndex = 7;
            this.uiradioDashboardStatisticComparison.Text = "View Statistic Comparisons";
            this.uiradioDashboardStatisticComparison.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardStatisticComparison.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            this.uiradioDashboardAllStatistics.Location = new System.Drawing.Point(12, 141);
            this.uiradioDashboardAllStatistics.Name = "uiradioDashboardAllStatistics";
            this.uiradioDashboardAllStatistics.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardAllStatistics.Size = new System.Drawing.Size(166, 23);
            this.uiradioDashboardAllStatistics.TabIndex = 6;
            this.uiradioDashboardAllStatistics.Text = "All Statistics";
            this.uiradioDashboardAllStatistics.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardAllStatistics.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            this.uiradioDashboardAllEmployees.Location = new System.Drawing.Point(12, 118);
            this.uiradioDashboardAllEmployees.Name = "uiradioDashboardAllEmployees";
            this.uiradioDashboardAllEmployees.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardAllEmployees.Size = new System.Drawing.Size(166, 23);
            this.uiradioDashboardAllEmployees.TabIndex = 5;
            this.uiradioDashboardAllEmployees.Text = "All Employees";
            this.uiradioDashboardAllEmployees.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardAllEmployees.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            this.uiradioDashboardAllPosts.Location = new System.Drawing.Point(12, 72);
            this.uiradioDashboardAllPosts.Name = "uiradioDashboardAllPosts";
            this.uiradioDashboardAllPosts.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardAllPosts.Size = new System.Drawing.Size(166, 23);
            this.uiradioDashboardAllPosts.TabIndex = 3;
            this.uiradioDashboardAllPosts.Text = "All Posts";
            this.uiradioDashboardAllPosts.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardAllPosts.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            this.uiradioDashboardAllGroups.Location = new System.Drawing.Point(12, 95);
            this.uiradioDashboardAllGroups.Name = "uiradioDashboardAllGroups";
            this.uiradioDashboardAllGroups.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardAllGroups.Size = new System.Drawing.Size(166, 23);
            this.uiradioDashboardAllGroups.TabIndex = 4;
            this.uiradioDashboardAllGroups.Text = "All Groups";
            this.uiradioDashboardAllGroups.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardAllGroups.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            // The two My radios are 200 wide and the others 166, all within the 228-wide panel.
            this.uiradioDashboardMyJuniors.Location = new System.Drawing.Point(12, 49);
            this.uiradioDashboardMyJuniors.Name = "uiradioDashboardMyJuniors";
            this.uiradioDashboardMyJuniors.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardMyJuniors.Size = new System.Drawing.Size(200, 23);
            this.uiradioDashboardMyJuniors.TabIndex = 2;
            this.uiradioDashboardMyJuniors.Text = "My Junior's Posts";
            this.uiradioDashboardMyJuniors.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardMyJuniors.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            // My Posts starts checked and is the only radio with TabStop set, so
            // ShowCheckedDashboardList at first sends gridMyPostsList to
            // ShowDashboardListSelection.
            this.uiradioDashboardMyPosts.Checked = true;
            this.uiradioDashboardMyPosts.Location = new System.Drawing.Point(12, 26);
            this.uiradioDashboardMyPosts.Name = "uiradioDashboardMyPosts";
            this.uiradioDashboardMyPosts.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiradioDashboardMyPosts.Size = new System.Drawing.Size(200, 23);
            this.uiradioDashboardMyPosts.TabIndex = 1;
            this.uiradioDashboardMyPosts.TabStop = true;
            this.uiradioDashboardMyPosts.Text = "My Posts";
            this.uiradioDashboardMyPosts.VisualStyleManager = this.visualStyleManager1;
            this.uiradioDashboardMyPosts.CheckedChanged += new System.EventHandler(this.uiDashboardOption_CheckChanged);

            // DashboardCompany reads this combo's SelectedItem.Value as a Company. An item with
            // another value type counts as no company, and LoadDashboardLists then fills no lists.
            // Selection changes go to uicomboDashboardCompanies_SelectedIndexChanged.
            this.uicomboDashboardCompanies.Location = new System.Drawing.Point(4, 4);
            this.uicomboDashboardCompanies.MaxDropDownItems = 15;
            this.uicomboDashboardCompanies.Name = "uicomboDashboardCompanies";
            this.uicomboDashboardCompanies.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uicomboDashboardCompanies.Size = new System.Drawing.Size(221, 20);
            this.uicomboDashboardCompanies.TabIndex = 0;
            this.uicomboDashboardCompanies.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uicomboDashboardCompanies.VisualStyleManager = this.visualStyleManager1;
            this.uicomboDashboardCompanies.SelectedIndexChanged += new System.EventHandler(this.uicomboDashboardCompanies_SelectedIndexChanged);

            // The lists panel's content goes into uipPostsContainer at 1, 23 with 228 by 266, so
            // 23 + 266 = 289 within the panel's 290.
            this.uipDashboardUserObjects.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.VisualStudio;
            this.uipDashboardUserObjects.InnerContainer = this.uipPostsContainer;
            this.uipDashboardUserObjects.Location = new System.Drawing.Point(0, 217);
            this.uipDashboardUserObjects.Name = "uipDashboardUserObjects";
            this.uipDashboardUserObjects.Size = new System.Drawing.Size(230, 290);
            this.uipDashboardUserObjects.TabIndex = 4;
            this.uipDashboardUserObjects.Text = "Posts";
            // 
            // uipPostsContainer
            // 
            this.uipPostsContainer.Controls.Add(this.graphComparisonControls1);
            // graphComparisonControls1, added just before, is index 0 of Controls and docks Fill.
            // WinForms lays out docked controls from the last index back to the first, so the
            // grids and the five control panels added after it take their edges first and it fills
            // what remains.
            this.uipPostsContainer.Controls.Add(this.gridAllStatisticsList);
            this.uipPostsContainer.Controls.Add(this.gridAllEmployeesList);
            this.uipPostsContainer.Controls.Add(this.gridGroupsList);
            this.uipPostsContainer.Controls.Add(this.gridAllPostList);
            this.uipPostsContainer.Controls.Add(this.gridMyJuniorsPostList);
            // The six grids are the ones LoadDashboardLists binds to its six lists; here they are
            // added in the reverse of that order, from gridAllStatisticsList to gridMyPostsList.
            this.uipPostsContainer.Controls.Add(this.gridMyPostsList);
            this.uipPostsContainer.Controls.Add(this.panelDashboardGroupControls);
            this.uipPostsContainer.Controls.Add(this.panelDashboardStatisticControls);
            this.uipPostsContainer.Controls.Add(this.panelDashboardEmployeeControls);
            this.uipPostsContainer.Controls.Add(this.panelDashboardPostControls);
            this.uipPostsContainer.Controls.Add(this.panelDashboardMyJuniorsControls);
            this.uipPostsContainer.Location = new System.Drawing.Point(1, 23);
            this.uipPostsContainer.Name = "uipPostsContainer";
            this.uipPostsContainer.Size = new System.Drawing.Size(228, 266);
            this.uipPostsContainer.TabIndex = 0;
            // 
            // graphComparisonControls1
            // 
            this.graphComparisonControls1.BackColor = System.Drawing.SystemColors.Window;
            // The controls sit at 0, 225, directly below the statistics grid (210 + 15), and end
            // at 225 + 41 = 266, the container's height. Company and User start null;
            // LoadDashboardLists sets both from the chosen company and signed-in user on every
            // reload.
            this.graphComparisonControls1.Company = null;
            this.graphComparisonControls1.Dock = System.Windows.Forms.DockStyle.Fill;
            // The controls drive graphComparisonView1, which is placed in the separate comparison
            // panel and not in this container; both start on the ThreeDay period.
            this.graphComparisonControls1.GraphComparisonView = this.graphComparisonView1;
            this.graphComparisonControls1.Location = new System.Drawing.Point(0, 225);
            this.graphComparisonControls1.Name = "graphComparisonControls1";
            this.graphComparisonControls1.Office2007ColorScheme = "CornflowerBlue";
            this.graphComparisonControls1.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            this.graphComparisonControls1.Period = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType.ThreeDay;
            this.graphComparisonControls1.Size = new System.Drawing.Size(228, 41);
            this.graphComparisonControls1.TabIndex = 11;
            this.graphComparisonControls1.User = null;
            // 
            // graphComparisonView1
            // 
            this.graphComparisonView1.BackColor = System.Drawing.SystemColors.Window;
            // The comparison view starts with four null statistics, four ending dates built from
            // zero ticks (DateTime.MinValue) and 13 periods of ThreeDay. Unlike the dashboard tab
            // views, it sets ViewDataType to Statistic. Period changes it raises go to
            // graphComparisonView1_PeriodChanged.
            this.graphComparisonView1.DefaultFileName = ".pdf";
            this.graphComparisonView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphComparisonView1.DontRefresh = false;
            this.graphComparisonView1.EndingDate1 = new System.DateTime(((long)(0)));
            this.graphComparisonView1.EndingDate2 = new System.DateTime(((long)(0)));
            this.graphComparisonView1.EndingDate3 = new System.DateTime(((long)(0)));
            this.graphComparisonView1.EndingDate4 = new System.DateTime(((long)(0)));
            this.graphComparisonView1.IsActive = false;
            this.graphComparisonView1.Location = new System.Drawing.Point(0, 0);
            this.graphComparisonView1.Name = "graphComparisonView1";
            this.graphComparisonView1.NumPeriods = 13;
            this.graphComparisonView1.Office2007ColorScheme = null;
            this.graphComparisonView1.Office2007CustomColor = System.Drawing.Color.Empty;
            this.graphComparisonView1.Panel = this.uiPanelStatisticComparison;
            this.graphComparisonView1.Period = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType.ThreeDay;
            this.graphComparisonView1.Size = new System.Drawing.Size(707, 600);
            this.graphComparisonView1.Statistic1 = null;
            this.graphComparisonView1.Statistic2 = null;
            this.graphComparisonView1.Statistic3 = null;
            this.graphComparisonView1.Statistic4 = null;
            this.graphComparisonView1.TabIndex = 0;
            this.graphComparisonView1.User = null;
            this.graphComparisonView1.ViewDataHandler = null;
            this.graphComparisonView1.ViewDataType = ViewDataHandlers.MBSDataType.Statistic;
            this.graphComparisonView1.ViewName = null;
            this.graphComparisonView1.ViewType = ViewDataHandlers.ViewDataHandlerType.Statistics;
            this.graphComparisonView1.PeriodChanged += new Prisanor.RENNENEX.WindowsClient.Views.GraphComparisonView.PeriodChange(this.graphComparisonView1_PeriodChanged);
            // 
            // uiPanelStatisticComparison
            // 
            this.uiPanelStatisticComparison.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            // The comparison panel cannot be dragged, dropped on, auto-hidden or closed from its
            // caption, and it starts hidden; double-clicking its caption hides the active panel.
            // It is 709 by 624 at 0, 19, and its width matches the 'bb01754e' dock entry.
            this.uiPanelStatisticComparison.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelStatisticComparison.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelStatisticComparison.BackColor = System.Drawing.SystemColors.Control;
            this.uiPanelStatisticComparison.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.HideActivePanel;
            this.uiPanelStatisticComparison.CaptionStyle = PanelCaptionStyle.VisualStudio;
            this.uiPanelStatisticComparison.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelStatisticComparison.FloatingSize = new System.Drawing.Size(800, 600);
            this.uiPanelStatisticComparison.InnerAreaStyle = PanelInnerAreaStyle.Control;
            this.uiPanelStatisticComparison.InnerContainer = this.uiPanelStatisticComparisonContainer;
            this.uiPanelStatisticComparison.Location = new System.Drawing.Point(0, 19);
            this.uiPanelStatisticComparison.Name = "uiPanelStatisticComparison";
            this.uiPanelStatisticComparison.Size = new System.Drawing.Size(709, 624);
            this.uiPanelStatisticComparison.TabIndex = 4;
            this.uiPanelStatisticComparison.Tag = "";
            this.uiPanelStatisticComparison.Text = "Statistic Comparisons";
            this.uiPanelStatisticComparison.Visible = false;

            // The view fills a container at 1, 23 with 707 by 600: 1 + 707 + 1 = 709 across, and
            // 23 + 600 = 623 fits within the panel's 624 height.
            this.uiPanelStatisticComparisonContainer.Controls.Add(this.graphComparisonView1);
            this.uiPanelStatisticComparisonContainer.Location = new System.Drawing.Point(1, 23);
            this.uiPanelStatisticComparisonContainer.Name = "uiPanelStatisticComparisonContainer";
            this.uiPanelStatisticComparisonContainer.Size = new System.Drawing.Size(707, 600);
            this.uiPanelStatisticComparisonContainer.TabIndex = 0;
            // 
            // gridAllStatisticsList
            // 
            this.gridAllStatisticsList.AcceptsEscape = false;
            // A read-only list without column headers whose columns size to the displayed cells.
            // LoadDashboardLists and FilterDashboardList both look up a column named Text in its
            // root table. It is docked Top at 0, 210 with height 15, so the next control starts at
            // 225.
            this.gridAllStatisticsList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridAllStatisticsList.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.gridAllStatisticsList.ColumnAutoResize = true;
            this.gridAllStatisticsList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsExceptHeader;
            this.gridAllStatisticsList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            // LoadDashboardLists sets DataSource to muiStatisticsList whenever the current source
            // differs, so this value lasts only until the first reload.
            this.gridAllStatisticsList.DataSource = this.gridAdminCompanyList.Layouts;
            this.gridAllStatisticsList.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridAllStatisticsList.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gridAllStatisticsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gridAllStatisticsList.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
            this.gridAllStatisticsList.GroupByBoxVisible = false;
            this.gridAllStatisticsList.HasEditorsControlStyle = true;
            this.gridAllStatisticsList.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridAllStatisticsList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridAllStatisticsList.KeepRowSettings = true;
            this.gridAllStatisticsList.Location = new System.Drawing.Point(0, 210);
            this.gridAllStatisticsList.Name = "gridAllStatisticsList";
            this.gridAllStatisticsList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.gridAllStatisticsList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            this.gridAllStatisticsList.Size = new System.Drawing.Size(228, 15);
            this.gridAllStatisticsList.TabIndex = 132;
            this.gridAllStatisticsList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextControl;
            this.gridAllStatisticsList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridAllStatisticsList.VisualStyleManager = this.visualStyleManager1;
            // Row changes go to gridAllStatisticsList_SelectionChanged in the main form.
            this.gridAllStatisticsList.SelectionChanged += new System.EventHandler(this.gridAllStatisticsList_SelectionChanged);
            // 
            // gridAdminCompanyList
            // 
            this.gridAdminCompanyList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            // Set up like the statistics grid: read-only, no headers, vertical lines and the
            // CornflowerBlue custom scheme. It is docked Fill at 0, 28 with 228 by 252, and its
            // Layouts are the DataSource given to gridAllStatisticsList above.
            this.gridAdminCompanyList.ColumnAutoResize = true;
            this.gridAdminCompanyList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsExceptHeader;
            this.gridAdminCompanyList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridAdminCompanyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAdminCompanyList.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gridAdminCompanyList.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
            this.gridAdminCompanyList.GroupByBoxVisible = false;
            this.gridAdminCompanyList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridAdminCompanyList.Location = new System.Drawing.Point(0, 28);
            this.gridAdminCompanyList.Name = "gridAdminCompanyList";
            this.gridAdminCompanyList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.gridAdminCompanyList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            this.gridAdminCompanyList.Size = new System.Drawing.Size(228, 252);
            this.gridAdminCompanyList.TabIndex = 0;
            this.gridAdminCompanyList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextControl;
            // No SelectionChanged handler is attached to this grid here.
            this.gridAdminCompanyList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
        }
    }
}

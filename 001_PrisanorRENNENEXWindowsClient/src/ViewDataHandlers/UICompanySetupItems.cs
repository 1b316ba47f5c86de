/*
 * Keeps an ordered list of UICompanySetupItem entries on top of CollectionBase. Entries are
 * appended with Add, read back by index, and shifted one place up or down. Setting the User
 * property to null, or to a user whose UserID is 0, clears the list. Assigning a valid user adds
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
    class UICompanySetupItems : CollectionBase
    {
        private User mUser = null;

        public UICompanySetupItems()
        {
        }

        public User User
        {
            get { return mUser; }
            set
            {
                this.mUser = value;

                if (mUser == null || mUser.UserID == 0)
                {
                    ClearItemList();
                }
            }
        }

        public void Add(UICompanySetupItem item)
        {
            // List goes through CollectionBase's validation and insert hooks, while the move
            // methods below use InnerList and skip them.
            this.List.Add(item);
        }

        public UICompanySetupItem this[int index]
        {
            get
            {
                return (UICompanySetupItem)List[index];
            }
        }

        public int MoveItemUp(int Index)
        {
            // With Count 3, Index 2 moves to 1 and 1 is returned, while Index 0, a negative index
            // or one past the end is returned unchanged.
            if ((Index <= InnerList.Count - 1) && (Index > 0))
            {
                UICompanySetupItem item = (UICompanySetupItem)InnerList[Index];
                InnerList.RemoveAt(Index);
                InnerList.Insert(Index - 1, item);

                return Index - 1;
            }
            return Index;
        }

        public int MoveItemDown(int Index)
        {
            // With Count 3, Index 1 moves to 2, while the last index 2 is returned as given.
            if ((Index < InnerList.Count - 1) && (Index >= 0))
            {
                UICompanySetupItem item = (UICompanySetupItem)InnerList[Index];
                InnerList.RemoveAt(Index);
                InnerList.Insert(Index + 1, item);

                return Index + 1;
            }

            return Index;
        }

        public void ClearItemList()
        {
            this.Clear();
        }
    }
}

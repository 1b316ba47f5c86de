/*
 * Holds one entry of the company setup list: a display name, an untyped payload object, an
 * ItemTypes category, the name of its parent entry, and a reference to the owning
 * UICompanySetupItems collection, with every field except the owner reference readable and
 * writable through properties.
 */
using System;


namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
    class UICompanySetupItem
    {
        private UICompanySetupItems mUICompanySetupItems ;
        private string mName;
        /// <summary>
        /// Stored as object, so callers must cast it, and nothing here checks that it matches
        /// mType.
        /// </summary>
        private object mItem;
        private ItemTypes mType;
        private string mParentName;

        public enum ItemTypes
        {
            Account,
            User,
            Company,
            Calendar,
            Employee,
            Post,
            Statistic,
            StatisticGroup,
            StatisticReport,
            Value,
            Division,
            Department,
            Header
        }

        public UICompanySetupItem(UICompanySetupItems uicompanysetupitems, string name, object item, UICompanySetupItem.ItemTypes type, string parentName)
        {
            this.mUICompanySetupItems = uicompanysetupitems;

            mName = name;
            mItem = item;
            mType = type;

            // A null parentName becomes the empty string, so ParentName is never null right after
            // construction.
            if (parentName == null)
                this.mParentName = "";
            else
                this.mParentName = parentName;
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public object Item
        {
            get { return mItem; }
            set { mItem = value; }
        }

        public ItemTypes Type
        {
            get { return mType; }
            set { mType = value; }
        }

        public string ParentName
        {
            get { return mParentName; }
            // The setter does not repeat the null-to-empty conversion, so null can still be stored
            // later.
            set { mParentName = value; }
        }
    }
}

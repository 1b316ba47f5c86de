/*
 * Holds the data for one condition step: a formula type, several names, the step and action text,
 * a completion flag and a link to a UIConditionSteps object. Every property is a plain get/set,
 * except Step, which adds a trailing space to text that ends in CRLF.
 */
using System;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
    class UIConditionStep
    {
        /// <summary>
        /// Starts as Formulas.None until ConditionType is assigned.
        /// </summary>
        private Prisanor.RENNENEX.Platform.ConditionFormulas.Formulas mConditionType = Prisanor.RENNENEX.Platform.ConditionFormulas.Formulas.None;
        /// <summary>
        /// Only the Steps setter assigns this, so it stays null until a caller sets it.
        /// </summary>
        private UIConditionSteps mSteps;
        /// <summary>
        /// The string fields start empty, but their setters accept null, so a getter can return
        /// null after assignment.
        /// </summary>
        private string mStep = "";
        private string mAction = "";
        private string mConditionName = "";
        private string mLocalizedName= "";
        private string mUniqueName = "";
        private bool mCompleted=false;
        public UIConditionStep()
        {
        }
        public UIConditionSteps Steps
        {
            get { return mSteps; }
            set { mSteps = value; }
        }

        public Prisanor.RENNENEX.Platform.ConditionFormulas.Formulas ConditionType
        {
            get { return mConditionType; }
            set { mConditionType = value; }
        }

        public string ConditionName
        {
            get { return mConditionName; }
            set { mConditionName = value; }
        }
        public string LocalizedName
        {
            get { return mLocalizedName; }
            set { mLocalizedName = value; }
        }
        public string UniqueName
        {
            get { return mUniqueName; }
            set { mUniqueName = value; }
        }
        public string Step
        {
            get { return mStep; }
            set 
            {
                // Null and empty values are stored as given. For example, "Check\r\n" is stored as
                // "Check\r\n " with a trailing space, while "Check\n" stays unchanged.
                if (value != null && value.Length > 0)
                {
                    if (value.EndsWith("\r\n"))
                        mStep = value+" ";
                    else
                        mStep = value;
                }
                else
                    mStep = value;
            }
        }

        public string Action
        {
            get { return mAction; }
            set { mAction = value; }
        }

        public bool Completed
        {
            get { return mCompleted; }
            set { mCompleted = value; }
        }
    }
}
